/*
 * Prepares the self-service end-break POST to Clocking/EndBreakSelf, sending the whole details
 * object as the body with no verification Guid in the path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeEndBreakSelfProxy
        : RuntimeProxy<ClockInClockOutDetails, GenericResult>, IClockInSelfProxy, IEndBreakSelfProxy
    {
        public RuntimeEndBreakSelfProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(
            ClockInClockOutDetails parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking", "EndBreakSelf");
            var request = await rb.CreateRequestAsync(Context);
            // Has to run after CreateRequestAsync, which gives every POST an empty body that this
            // line replaces.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
