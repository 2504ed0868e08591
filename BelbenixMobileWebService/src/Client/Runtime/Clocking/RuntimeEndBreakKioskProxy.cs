/*
 * Prepares the kiosk end-break POST to Clocking/UpdateBreakStatus/{verification guid}. The
 * parameter's Guid goes into the path and only its nested clock details go into the body, the same
 * layout the kiosk clock and start-break proxies use.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.Webservice.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeEndBreakKioskProxy : RuntimeProxy<ClockInClockOutKioskParameter, GenericResult>,
        IEndBreakKioskProxy
    {
        public RuntimeEndBreakKioskProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutKioskParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "UpdateBreakStatus",
                parameter.VerificationGuid);
            var request = await rb.CreateRequestAsync(Context);
            // Overwrites the empty POST body from CreateRequestAsync.
            request.Content = CreateJsonContent(parameter.ClockInClockOutDetails);

            return request;
        }
    }
}
