/*
 * Prepares the self-service start-break POST to Clocking/StartBreakSelf, with the full details
 * object as the body and nothing appended to the path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeStartBreakSelfProxy
        : RuntimeProxy<ClockInClockOutDetails, GenericResult>, IClockInSelfProxy, IStartBreakSelfProxy
    {
        public RuntimeStartBreakSelfProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutDetails parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "StartBreakSelf");
            var request = await rb.CreateRequestAsync(Context);
            // Overwrites the empty StringContent that CreateRequestAsync attaches to POSTs;
            // swapping these two lines would lose the body.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
