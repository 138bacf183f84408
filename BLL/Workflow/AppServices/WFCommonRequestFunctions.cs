using DAL.Workflow.ApplicationContext;

namespace BLL.Workflow.AppServices
{
    public class WFCommonRequestFunctions
    {
        protected readonly WorkflowContext _uow;

        public WFCommonRequestFunctions(WorkflowContext uow)
        {
            _uow = uow;
        }

        protected void setDayJopIdsPP()
        {
            // Nothing in this project reads the state that the full program sets here.
        }
    }
}
