/*
 * Integration tests against the MySQL-compatible database whose connection string is in
 * WORKFLOW_DB. One test migrates to a named step, inserts a row, migrates to the latest step and
 * then back to the first, checking the added columns. The other seeds overtime requests and checks
 * filtering, sorting and paging through GetList. Both drop the database first. xUnit runs the
 * tests of one class one at a time, so they can share it.
 */
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.AdministrativeRequests.Entities;
using Models.Workflow.Common.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Workflow.Tests
{
    public class WorkflowTests
    {
        private readonly WorkflowContext _db = new WorkflowContextFactory().CreateDbContext(new[] { Environment.GetEnvironmentVariable("WORKFLOW_DB") });

        [Fact]
        public void MigrationsApplyAndRevert()
        {
            _db.Database.EnsureDeleted();
            var migrator = _db.GetService<IMigrator>();
            // Counts columns whose names start with Follow or AuthorityArabic_Name; the alias
            // Value is the column name SqlQuery expects for a scalar result.
            Func<int> columns = () => _db.Database.SqlQuery<int>($"SELECT COUNT(*) AS Value FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND COLUMN_NAME REGEXP {"^(Follow|AuthorityArabic_Name)"}").Single();

            migrator.Migrate("UpdateIntroletterAddAuthorityArabic_Name");
            _db.Database.ExecuteSql($"INSERT INTO ResignationRequest (Id) VALUES ({1})");
            migrator.Migrate();
            Assert.Equal(5, columns());
            // A NULL in any Follow column would make the sum NULL, so this checks that the
            // migrations filled the existing row with 0.
            Assert.Equal(0, _db.Database.SqlQuery<int>($"SELECT FollowChartOfAuthority + FollowProcurement + FollowResourceRequest + FollowWorkflowRequest AS Value FROM ResignationRequest").Single());

            migrator.Migrate("InitialCreate");
            Assert.Equal(0, columns());
        }

        [Fact]
        public async Task GetListFiltersSortsAndPages()
        {
            _db.Database.EnsureDeleted();
            _db.Database.Migrate();
            var start = new DateTime(2026, 1, 1);
            var end = start.AddDays(30);
            var stage = new Stage { Id = 3 };
            var container = new Container { Id = 7, UrlTransfer = "ot" };
            // The rows get Ids 1 to 7. Rows 1 and 2 match the baseline filter, and each later row
            // breaks it once: stage 4, Complete 404, container 8, or a date one second outside the
            // range.
            _db.AddRange(new[]
            {
                new Request { CreateDate = start, CreateUserId = "u1", CreateFullName = "Sara" },
                new Request { CreateDate = end, CreateFullName = "Omar Said", ctlTypeRequest = 2 },
                new Request { Stage = new Stage { Id = 4 }, CreateDate = start },
                new Request { Complete = 404, CreateDate = start },
                new Request { Container = new Container { Id = 8, UrlTransfer = "ot" }, CreateDate = start },
                new Request { CreateDate = start.AddSeconds(-1) },
                new Request { CreateDate = end.AddSeconds(1) }
            }.Select((r, i) =>
            {
                r.Id = i + 1;
                // Sharing one Stage object and one Container object keeps EF from tracking two
                // instances with the same key.
                r.Stage ??= stage;
                r.Container ??= container;
                return new AdminOverTimeRequest { Id = r.Id, Request = r };
            }));
            _db.SaveChanges();

            Func<Action<EmployeeRequestSearchDto>, Task<string>> list = async set =>
            {
                var dto = new EmployeeRequestSearchDto { CurrentStage = 3, ActionUrl = 7, actionUrl = "ot", FilterStartDate = start, FilterEndDate = end, Sort = "CreateDate desc" };
                set(dto);
                var page = await new OverTimeRequestAppService(_db).GetList(dto);
                return page.TotalCount + ": " + string.Join(",", page.Items.Select(x => x.Id));
            };

            // Rows 1 and 2 sit on the range's start and end, so both bounds are inclusive;
            // descending CreateDate puts row 2 first.
            Assert.Equal("2: 2,1", await list(d => { }));
            // Page 2 of size 1 skips row 2; the total still counts both matches.
            Assert.Equal("2: 1", await list(d => { d.PageNumber = 2; d.PageSize = 1; }));
            Assert.Equal("1: 1", await list(d => d.CreateUserName = "u1"));
            Assert.Equal("1: 2", await list(d => d.CreateUserName = "Said"));
            Assert.Equal("1: 2", await list(d => { d.CreateUserName = " "; d.ctlTypeRequest = 2; }));
        }
    }
}
