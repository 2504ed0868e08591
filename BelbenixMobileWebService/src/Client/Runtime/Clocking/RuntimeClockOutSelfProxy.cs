/*
 * Prepares the self-service clock-out POST to Clocking/ClockOutSelf, with the full details object
 * as the body and no Guid in the path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public class RuntimeClockOutSelfProxy
        : RuntimeProxy<ClockInClockOutDetails, GenericResult>, IClockOutSelfProxy
    {
        public RuntimeClockOutSelfProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutDetails parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "ClockOutSelf");
            var request = await rb.CreateRequestAsync(Context);
            // Overwrites the empty StringContent that CreateRequestAsync attaches to POST
            // requests.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
