/*
 * Prepares the authenticated POST to Clocking/Verification, which carries the whole
 * DeviceVerificationParameter as the body; the proxy's declared result type is Guid.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeDeviceVerificationProxy : RuntimeProxy<DeviceVerificationParameter, Guid>, IDeviceVerificationProxy
    {
        public RuntimeDeviceVerificationProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(DeviceVerificationParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking/Verification");
            var request = await rb.CreateRequestAsync(Context);
            // Replaces the empty body that CreateRequestAsync puts on POSTs, so the parameter has
            // to be set after the await.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
