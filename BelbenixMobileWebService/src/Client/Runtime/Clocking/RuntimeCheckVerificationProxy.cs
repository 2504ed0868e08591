/*
 * Builds the authenticated GET that checks a verification: the Guid becomes a path segment, giving
 * Clocking/CheckVerification/{guid} in the Guid's default hyphenated form, with no body.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public sealed class RuntimeCheckVerificationProxy : RuntimeProxy<Guid, object>, ICheckVerificationProxy
    {
        public RuntimeCheckVerificationProxy(WebServiceContext context) : base(context) { }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(Guid parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Get, "Clocking/CheckVerification", parameter);
            return await rb.CreateRequestAsync(Context);
        }
    }
}
