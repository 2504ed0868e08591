/*
 * Prepares the POST to AddTimesheet, a single path segment under the version prefix, with the
 * whole AddTimesheetParameter as the body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeAddTimesheetProxy : RuntimeProxy<AddTimesheetParameter, AddTimesheetPayload>, IAddTimesheetProxy
    {
        public RuntimeAddTimesheetProxy(WebServiceContext context) : base(context)
        {
        }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(AddTimesheetParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "AddTimesheet");
            var request = await rb.CreateRequestAsync(Context);
            // Must come after CreateRequestAsync, which sets an empty body on every POST that this
            // line replaces.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
