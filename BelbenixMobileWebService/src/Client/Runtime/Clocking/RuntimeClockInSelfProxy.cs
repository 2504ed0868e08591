/*
 * Prepares the self-service clock-in POST to Clocking/ClockInSelf and sends the whole details
 * object as the body; unlike the kiosk form, no verification Guid is added to the path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeClockInSelfProxy
        : RuntimeProxy<ClockInClockOutDetails, GenericResult>, IClockInSelfProxy
    {
        public RuntimeClockInSelfProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutDetails parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "ClockInSelf");
            var request = await rb.CreateRequestAsync(Context);
            // Must follow CreateRequestAsync, whose empty POST body this line overwrites.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
