/*
 * Overtime request row that points to its shared Request through RequestId.
 */
using Models.Workflow.Common.Entities;

namespace Models.Workflow.AdministrativeRequests.Entities
{
    public class AdminOverTimeRequest
    {
        public int Id { get; set; }
        public int RequestId { get; set; }
        public Request Request { get; set; }
    }
}
