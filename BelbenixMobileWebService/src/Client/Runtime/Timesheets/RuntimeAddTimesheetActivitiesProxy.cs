/*
 * Prepares the POST that adds timesheet activities. The resource is chosen from the parameter's
 * IsDuration flag, and the whole parameter is sent as the body; no Guids go into the path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeAddTimesheetActivitiesProxy : RuntimeProxy<AddTimesheetActivitiesParameter,GenericPayload>,IAddTimesheetActivitiesProxy
    {
        public RuntimeAddTimesheetActivitiesProxy(WebServiceContext context) : base(context)
        {
        }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(AddTimesheetActivitiesParameter parameter)
        {
            string resource = "";

            // When IsDuration is true the request goes to AddDurationTimesheetActivities,
            // otherwise to AddTimesheetActivities. Either way it is a single segment directly
            // under the version prefix, with no group segment like Clocking.
            if (parameter.IsDuration)
            {
                resource = "AddDurationTimesheetActivities";
            }
            else
            {
                resource = "AddTimesheetActivities";
            }
            
            var rb = new RequestBuilder(HttpMethod.Post,resource );
            var request = await rb.CreateRequestAsync(Context);
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
