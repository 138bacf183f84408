/*
 * Holds the paged search criteria for listing overtime requests and the flat row returned for each
 * match.
 */
using SST.ExtensionMethods.Paging;
using System;

namespace Models.Workflow.AdministrativeRequests.Dto
{
    public class EmployeeRequestSearchDto : PagingDto
    {
        public int CurrentStage { get; set; }
        /// <summary>
        /// ActionUrl and actionUrl are separate properties whose names differ only in case; the
        /// tests set ActionUrl to a container Id and actionUrl to that container's UrlTransfer.
        /// </summary>
        public int ActionUrl { get; set; }
        public string actionUrl { get; set; }
        public int? ctlTypeRequest { get; set; }
        public DateTime FilterStartDate { get; set; }
        public DateTime FilterEndDate { get; set; }
        public string CreateUserName { get; set; }
    }

    public class OverTimeRequestGridDto
    {
        public int Id { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreateFullName { get; set; }
        public string CreateUserTitle { get; set; }
        public string CreateUserId { get; set; }
        public int CreateJobId { get; set; }
        public int RequestId { get; set; }
        public string Description { get; set; }
    }
}
