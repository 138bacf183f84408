using DAL.Workflow;
using DAL.Workflow.ApplicationContext;
using DAL.Workflow.Services;
using Global.Globalization;
using Microsoft.EntityFrameworkCore;
using Models.Workflow.AdministrativeRequests;
using Models.Workflow.AdministrativeRequests.Dto;
using Models.Workflow.AdministrativeRequests.Entities;
using Models.Workflow.Common.Entities;
using Models.Workflow.RenrelioOrg.Entities;
using SST.ArchitectureBase;
using SST.Dapper;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using SST.Firebase;
using SST.Firebase.Notification.Entities;
using SST.Tafqit;
using System;
using System.Linq;
using System.Threading.Tasks;
using renrelioRepo = DAL.Workflow.RenrelioOrg.Repositor;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, _IAppServices.AdministrativeRequests.IOverTimeRequestAppService, _IAppServices.ILogData, _IAppServices.ISendMailData
    {
        public OverTimeRequestAppService(WorkflowContext uow) : base(uow)
        {
        }

        /// <summary>
        /// Returns one sorted page of overtime requests at dto.CurrentStage. The container must
        /// match both the numeric ActionUrl and the actionUrl transfer text.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetList(EmployeeRequestSearchDto dto)
        {
            // This runs before the query so that the base state it sets is in place first.
            base.setDayJopIdsPP();

            // Both date bounds are inclusive, so a request created exactly at FilterEndDate is
            // listed. A null ctlTypeRequest or a blank CreateUserName disables that filter. A name
            // matches either the exact CreateUserId or any part of CreateFullName. Requests with
            // Complete equal to 404 are always left out. Sorting and paging run after filtering, so
            // both apply only to matching rows.
            return await _uow.Repository<AdminOverTimeRequest>().AsNoTracking()
               .Include(x => x.Request)
               .ThenInclude(x => x.Stage)
               .Include(x => x.Request)
               .ThenInclude(x => x.Container)
               .Where(x => x.Request.CurrentStage == dto.CurrentStage
               && x.Request.Complete != 404
               && x.Request.ContainerId == dto.ActionUrl
               && (dto.ctlTypeRequest == null || x.Request.ctlTypeRequest == dto.ctlTypeRequest)
               && x.Request.Container.UrlTransfer == dto.actionUrl
               && x.Request.CreateDate >= dto.FilterStartDate
               && x.Request.CreateDate <= dto.FilterEndDate
               && ((string.IsNullOrWhiteSpace(dto.CreateUserName))
                    || x.Request.CreateUserId == dto.CreateUserName
                    || x.Request.CreateFullName.Contains(dto.CreateUserName)
                   )
               )
               .Select(x => new OverTimeRequestGridDto()
               {
                   Id = x.Id,
                   CreateDate = x.Request.CreateDate,
                   CreateFullName = x.Request.CreateFullName,
                   CreateUserTitle = x.Request.CreateUserTitle,
                   CreateUserId = x.Request.CreateUserId,
                   CreateJobId = x.Request.CreateJobId,
                   RequestId = x.RequestId,
                   Description = x.Request.Description,
               })
               .PaginationWithSortingAsync(dto);
        }


    }
}
