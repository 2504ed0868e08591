/*
 * Prepares the kiosk start-break POST to Clocking/InsertNewBreakRecord/{verification guid}, with
 * the parameter's Guid in the path and only its nested clock details in the body; the end-break
 * proxy uses UpdateBreakStatus with the same layout.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.Webservice.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeStartBreakKioskProxy : RuntimeProxy<ClockInClockOutKioskParameter, GenericResult>,
        IStartBreakKioskProxy
    {
        public RuntimeStartBreakKioskProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutKioskParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "InsertNewBreakRecord",
                 parameter.VerificationGuid);
            var request = await rb.CreateRequestAsync(Context);
            // Set after the await because CreateRequestAsync assigns an empty body to every POST.
            request.Content = CreateJsonContent(parameter.ClockInClockOutDetails);

            return request;
        }
    }
}
