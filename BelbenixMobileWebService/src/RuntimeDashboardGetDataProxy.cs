/*
 * Prepares the authenticated GET to the Dashboard resource; the parameter is ignored, and the
 * builder's task is returned directly, with no body or extra headers.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;

namespace Belbenix.Mobile.WebService
{
    public sealed class RuntimeDashboardGetDataProxy : RuntimeProxy<object, DashboardData>, IDashboardGetDataProxy
    {
        public RuntimeDashboardGetDataProxy(WebServiceContext context) : base(context) { }

        protected override Task<HttpRequestMessage> PrepareRequestAsync(object parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Get, "Dashboard");
            return rb.CreateRequestAsync(Context);
        }
    }
}
