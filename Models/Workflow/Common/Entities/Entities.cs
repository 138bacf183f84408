/*
 * Defines the shared request record, with creator details and an int completion state, and the
 * stage and container rows it refers to.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Workflow.Common.Entities
{
    public class Request
    {
        public int Id { get; set; }
        public int CurrentStage { get; set; }
        /// <summary>
        /// The attribute makes CurrentStage the key for Stage; by convention EF would otherwise
        /// expect a StageId column.
        /// </summary>
        [ForeignKey(nameof(CurrentStage))]
        public Stage Stage { get; set; }
        public int ContainerId { get; set; }
        public Container Container { get; set; }
        /// <summary>
        /// In the tests a row with Complete 404 is left out of the list, while a row with 0 is
        /// kept.
        /// </summary>
        public int Complete { get; set; }
        public int? ctlTypeRequest { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreateUserId { get; set; }
        public string CreateFullName { get; set; }
        public string CreateUserTitle { get; set; }
        public int CreateJobId { get; set; }
        public string Description { get; set; }
    }

    public class Stage
    {
        public int Id { get; set; }
    }

    public class Container
    {
        public int Id { get; set; }
        public string UrlTransfer { get; set; }
    }
}

namespace Models.Workflow.RenrelioOrg.Entities { }
namespace DAL.Workflow.Services { }
namespace DAL.Workflow.RenrelioOrg.Repositor { }
namespace Global.Globalization { }
