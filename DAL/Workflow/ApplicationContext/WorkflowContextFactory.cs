// MariaDB stands in here for the full program's SQL Server.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContextFactory : IDesignTimeDbContextFactory<WorkflowContext>
    {
        /// <summary>
        /// args[0] must hold the connection string, and ServerVersion.AutoDetect connects to the
        /// server to read its version, so the server must be up. Ignoring schemas drops the
        /// context's wf schema from table names.
        /// </summary>
        public WorkflowContext CreateDbContext(string[] args)
        {
            return new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>()
                .UseMySql(args[0], ServerVersion.AutoDetect(args[0]), o => o.SchemaBehavior(MySqlSchemaBehavior.Ignore))
                .Options);
        }
    }
}
