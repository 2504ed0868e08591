using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.Webservice.Client.Timesheets;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    /// <summary>
    /// Reads timesheet totals for a workflow, addressed through path segments rather than the
    /// workflow header.
    /// </summary>
    public class RuntimeGetWorkflowTimesheetTotalsProxy : RuntimeProxy<WorkflowTimesheetTotalsParameter, PersonTimesheetTotals>,
        IGetWorkflowTimesheetTotalsProxy
    {
        public RuntimeGetWorkflowTimesheetTotalsProxy(WebServiceContext context) : base(context) { }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(WorkflowTimesheetTotalsParameter parameter)
        {
            // If the client has provided a timesheet guid, use a different
            // query method that allows the server to fall back to finding
            // an appropriate timesheet to use for totals.
            RequestBuilder rb;

            // With a timesheet guid the path is instance/timesheet; without one it is
            // instance/task, so TaskGuid is ignored in the first case.
            if (parameter.TimesheetGuid != null)
            {
                rb = new RequestBuilder(HttpMethod.Get, "GetWorkflowTimesheetTotalsFallback",
                        parameter.InstanceGuid, parameter.TimesheetGuid
                    );
            }
            else
            {
                // A null guid here joins as an empty segment, giving a path such as
                // "GetWorkflowTimesheetTotals/<instance>/".
                rb = new RequestBuilder(HttpMethod.Get, "GetWorkflowTimesheetTotals", parameter.InstanceGuid,
                    parameter.TaskGuid);
            }

            return rb.CreateRequestAsync(Context);
        }
    }
}
