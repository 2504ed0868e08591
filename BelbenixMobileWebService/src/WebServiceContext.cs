/*
 * Holds the settings a web service client needs: authorization server and endpoint URIs, client
 * credentials, a timeout, and the token provider.
 */
using Belbenix.Mobile.WebService.Authentication;
using System;

namespace Belbenix.Mobile.WebService
{
    public sealed class WebServiceContext
    {
        public Uri AuthServer { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public Uri Endpoint { get; set; }
        public int Timeout { get; set; }
        public ITokenProvider TokenProvider { get; set; }
    }
}
