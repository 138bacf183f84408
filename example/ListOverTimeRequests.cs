/*
 * Lists overtime requests from the command line: args[0] is the connection string, args[1] the
 * stage, args[2] and args[3] the two action URL filters, and optional args[4] a user name; it
 * prints the total and one line per row.
 */
#:project ../Workflow.csproj
#:property PublishAot=false
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow.ApplicationContext;
using Models.Workflow.AdministrativeRequests.Dto;
using System;

var dto = new EmployeeRequestSearchDto
{
    CurrentStage = int.Parse(args[1]),
    ActionUrl = int.Parse(args[2]),
    actionUrl = args[3],
    CreateUserName = args.Length > 4 ? args[4] : null,
    FilterEndDate = DateTime.MaxValue,
    Sort = "CreateDate desc"
};
using var context = new WorkflowContextFactory().CreateDbContext(args);
var page = await new OverTimeRequestAppService(context).GetList(dto);
Console.WriteLine($"{page.TotalCount} requests");
foreach (var item in page.Items)
{
    Console.WriteLine($"{item.Id} {item.CreateDate} {item.CreateFullName}");
}
