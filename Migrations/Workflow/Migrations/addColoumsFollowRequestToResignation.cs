/*
 * Adds four boolean flag columns to the wf.ResignationRequest table through an Entity Framework
 * Core migration bound to WorkflowContext, and removes them again on rollback. Up and Down mirror
 * each other column for column, so applying and then reverting leaves the table schema as before.
 */
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20241209150902_addColoumsFollowRequestToResignation")]
    public partial class addColoumsFollowRequestToResignation : Migration
    {
        /// <summary>
        /// Runs when the database migrates forward; all four columns share one shape, a not-null
        /// SQL Server bit.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Since the column is not nullable, the default of false is the value that rows
            // already in the table receive.
            migrationBuilder.AddColumn<bool>(
                name: "FollowChartOfAuthority",
                schema: "wf",
                table: "ResignationRequest",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "FollowProcurement",
                schema: "wf",
                table: "ResignationRequest",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "FollowResourceRequest",
                schema: "wf",
                table: "ResignationRequest",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "FollowWorkflowRequest",
                schema: "wf",
                table: "ResignationRequest",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverts Up by dropping the same four columns; any values stored in them are lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "FollowChartOfAuthority",
                schema: "wf",
                table: "ResignationRequest");

            migrationBuilder.DropColumn(
                name: "FollowProcurement",
                schema: "wf",
                table: "ResignationRequest");

            migrationBuilder.DropColumn(
                name: "FollowResourceRequest",
                schema: "wf",
                table: "ResignationRequest");

            // The columns are independent, so the order of these drops does not matter.
            migrationBuilder.DropColumn(
                name: "FollowWorkflowRequest",
                schema: "wf",
                table: "ResignationRequest");
        }
    }
}
