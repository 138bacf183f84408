/*
 * EF Core context for the workflow data: it maps AdminOverTimeRequest, and through its navigations
 * Request, Stage and Container, under default schema wf, and hands out sets by type.
 */
using Microsoft.EntityFrameworkCore;
using Models.Workflow.AdministrativeRequests.Entities;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext : DbContext
    {
        public WorkflowContext(DbContextOptions<WorkflowContext> options) : base(options)
        {
        }

        public DbSet<T> Repository<T>() where T : class
        {
            return Set<T>();
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("wf");
            modelBuilder.Entity<AdminOverTimeRequest>();
        }
    }
}
