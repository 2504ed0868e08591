/*
 * Prepares the GET to GetTimesheet/{TimesheetGuid}, adding the workflow header only when an
 * InstanceGuid is given.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeGetTimesheetProxy : RuntimeProxy<PersonTimesheetParameter,PersonTimesheet >, IGetTimesheetProxy
    {
        public RuntimeGetTimesheetProxy(WebServiceContext context) : base(context)
        {
        }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(PersonTimesheetParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Get, "GetTimesheet", parameter.TimesheetGuid);

            // SetWorkflowGuids makes CreateRequestAsync add x-cez-wf with the value
            // {instance}/{task}. TaskGuid needs a value here too, or .Value throws synchronously,
            // since the method is not async.
            if (parameter.InstanceGuid != null)
            {
                rb.SetWorkflowGuids(parameter.InstanceGuid.Value, parameter.TaskGuid.Value);
            }

            return rb.CreateRequestAsync(Context);
        }
    }
}
