/*
 * Prepares the POST to UnpinTimesheetActivities, a single segment under the version prefix, with
 * the whole parameter as the body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeUnpinTimesheetActivitiesProxy : RuntimeProxy<UnpinTimesheetActivitiesParameter,GenericPayload>,IUnpinTimesheetActivitiesProxy
    {
        public RuntimeUnpinTimesheetActivitiesProxy(WebServiceContext context) : base(context)
        {
        }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(UnpinTimesheetActivitiesParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "UnpinTimesheetActivities");
            var request = await rb.CreateRequestAsync(Context);
            // Order matters: CreateRequestAsync gives every POST an empty body, and this line
            // replaces it.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
