/*
 * Builds the first workflow schema: three bare key tables, a Container table with a transfer URL,
 * the Request table with stage, container, completion and creator fields, and
 * AdminOverTimeRequest, which points to a request through RequestId. Each table gets only a
 * primary key. Every Id is a plain int with no generation annotation, so inserts supply their own
 * Ids, as the tests do.
 */
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Migrations.Workflow.Migrations
{
    /// <summary>
    /// Migration ids sort by their timestamp prefix, so this one runs first;
    /// Migrate("InitialCreate") in the tests reverts to just this step.
    /// </summary>
    [DbContext(typeof(WorkflowContext))]
    [Migration("20220101000000_InitialCreate")]
    public class InitialCreate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Stage, IntroLetterRequest and ResignationRequest start with only Id; the tests
            // expect later migrations to add Follow columns to ResignationRequest.
            foreach (var table in new[] { "Stage", "IntroLetterRequest", "ResignationRequest" })
            {
                migrationBuilder.CreateTable(
                    name: table,
                    schema: "wf",
                    columns: t => new { Id = t.Column<int>() },
                    constraints: t => t.PrimaryKey("PK_" + table, x => x.Id));
            }

            migrationBuilder.CreateTable(
                name: "Container",
                schema: "wf",
                columns: t => new { Id = t.Column<int>(), UrlTransfer = t.Column<string>(nullable: true) },
                constraints: t => t.PrimaryKey("PK_Container", x => x.Id));

            migrationBuilder.CreateTable(
                name: "Request",
                schema: "wf",
                columns: t => new
                {
                    Id = t.Column<int>(),
                    CurrentStage = t.Column<int>(),
                    ContainerId = t.Column<int>(),
                    Complete = t.Column<int>(),
                    ctlTypeRequest = t.Column<int>(nullable: true),
                    CreateDate = t.Column<DateTime>(),
                    CreateUserId = t.Column<string>(nullable: true),
                    CreateFullName = t.Column<string>(nullable: true),
                    CreateUserTitle = t.Column<string>(nullable: true),
                    CreateJobId = t.Column<int>(),
                    Description = t.Column<string>(nullable: true)
                },
                constraints: t => t.PrimaryKey("PK_Request", x => x.Id));

            migrationBuilder.CreateTable(
                name: "AdminOverTimeRequest",
                schema: "wf",
                columns: t => new { Id = t.Column<int>(), RequestId = t.Column<int>() },
                constraints: t => t.PrimaryKey("PK_AdminOverTimeRequest", x => x.Id));
        }
    }
}
