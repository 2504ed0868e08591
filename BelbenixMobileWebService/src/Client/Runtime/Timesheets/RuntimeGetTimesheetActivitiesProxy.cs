/*
 * Prepares a GET for a timesheet's activities. IsDuration picks the resource, the TimesheetGuid
 * becomes a path segment, and a workflow header is added only when an instance Guid is supplied.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeGetTimesheetActivitiesProxy : RuntimeProxy<PersonTimesheetActivitiesParameter, GetTimesheetActivitiesPayload>, IGetTimesheetActivitiesProxy
    {
        public RuntimeGetTimesheetActivitiesProxy(WebServiceContext context) : base(context)
        {
        }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(PersonTimesheetActivitiesParameter parameter)
        {
            string resource = "";
            if(parameter.IsDuration)
            {
                resource = "GetDurationTimesheetActivities";
            }
            else
            {
                resource = "GetTimesheetActivities";
            }
            var rb = new RequestBuilder(HttpMethod.Get, resource, parameter.TimesheetGuid);
            
            // Precondition: whenever InstanceGuid has a value, TaskGuid must have one too, or
            // TaskGuid.Value throws. Because this method is not async, that exception reaches the
            // caller directly rather than through the returned task.
            if (parameter.InstanceGuid != null)
            {
                rb.SetWorkflowGuids(parameter.InstanceGuid.Value, parameter.TaskGuid.Value);
            }
            
            return rb.CreateRequestAsync(Context);
        }
    }
}
