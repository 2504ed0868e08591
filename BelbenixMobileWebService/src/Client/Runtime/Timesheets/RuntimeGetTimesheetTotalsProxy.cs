/*
 * Prepares the GET to GetTimesheetTotals/{guid}, with the Guid written in its default hyphenated
 * form by String.Join inside RequestBuilder, and with no body, query string or workflow header.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public sealed class RuntimeGetTimesheetTotalsProxy : RuntimeProxy<Guid, PersonTimesheetTotals>, IGetTimesheetTotalsProxy
    {
        public RuntimeGetTimesheetTotalsProxy(WebServiceContext context) : base(context) { }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(Guid parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Get, "GetTimesheetTotals", parameter);
            return rb.CreateRequestAsync(Context);
        }
    }
}
