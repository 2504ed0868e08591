/*
 * Prepares the kiosk clock-out POST to Clocking/UpdateClockStatus/{verification guid} with the
 * nested clock details as the body. It has the same shape as the kiosk clock-in request but
 * targets a different resource.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.Webservice.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeClockOutKioskProxy : RuntimeProxy<ClockInClockOutKioskParameter, GenericResult>,
        IClockOutKioskProxy
    {
        public RuntimeClockOutKioskProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutKioskParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "UpdateClockStatus",
                 parameter.VerificationGuid);
            var request = await rb.CreateRequestAsync(Context);
            // Set after the request is built because CreateRequestAsync assigns an empty body to
            // every POST.
            request.Content = CreateJsonContent(parameter.ClockInClockOutDetails);

            return request;
        }
    }
}
