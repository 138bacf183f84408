using Microsoft.EntityFrameworkCore.Migrations;

using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20220810092127_UpdateIntroletterAddAuthorityArabic_Name")]
    public partial class UpdateIntroletterAddAuthorityArabic_Name : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing IntroLetterRequest rows need no value when the column is
            // added.
            migrationBuilder.AddColumn<string>(
                name: "AuthorityArabic_Name",
                schema: "wf",
                table: "IntroLetterRequest",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column also discards any values stored in it.
            migrationBuilder.DropColumn(
                name: "AuthorityArabic_Name",
                schema: "wf",
                table: "IntroLetterRequest");
        }
    }
}
