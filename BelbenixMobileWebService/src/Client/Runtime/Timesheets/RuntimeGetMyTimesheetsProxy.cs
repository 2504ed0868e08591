/*
 * Prepares the authenticated GET to GetMyTimesheets; the parameter is ignored, so the URI and
 * headers are the same on every call.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.ApplicationObjects.Timesheets;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public sealed class RuntimeGetMyTimesheetsProxy : RuntimeProxy<object, IList<PersonTimesheetPlan>>, IGetMyTimesheetsProxy
    {
        public RuntimeGetMyTimesheetsProxy(WebServiceContext context) : base(context) { }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(object parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Get, "GetMyTimesheets");
            // Returns the builder's task directly, so any failure, such as a missing token,
            // surfaces when the caller awaits it.
            return rb.CreateRequestAsync(Context);
        }
    }
}
