/*
 * Prepares the kiosk clock-in POST: the parameter's verification Guid is appended as a path
 * segment after Clocking/InsertNewClockRecord, and only the nested clock details are sent as the
 * body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.Webservice.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeClockInKioskProxy
        : RuntimeProxy<ClockInClockOutKioskParameter, GenericResult>, IClockInKioskProxy
    {
        public RuntimeClockInKioskProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutKioskParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "InsertNewClockRecord",
                parameter.VerificationGuid);
            var request = await rb.CreateRequestAsync(Context);
            // Replaces the empty body that CreateRequestAsync puts on every POST.
            request.Content = CreateJsonContent(parameter.ClockInClockOutDetails);

            return request;
        }
    }
}
