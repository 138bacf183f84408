/*
 * Declares the overtime request list contract, which turns search criteria into one page of grid
 * rows, plus two empty interfaces.
 */
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using System.Threading.Tasks;

namespace BLL.Workflow._IAppServices
{
    public interface ILogData { }

    public interface ISendMailData { }
}

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IOverTimeRequestAppService
    {
        Task<PagingResult<OverTimeRequestGridDto>> GetList(EmployeeRequestSearchDto dto);
    }
}
