/*
 * Declares the client side of an OAuth2-style sign-in: building an authorization URI, exchanging
 * an authorization code for tokens, refreshing them, and looking up what a token identifies.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Authentication
{
    public interface IAuthenticationClient
    {
        Uri GetAuthorizationUri(Uri redirectEndpoint, string scope, string csrfToken, string tenantSlug);
        Task<AccessTokenInfo> GetTokenInfoAsync(string accessToken, CancellationToken cancellationToken);
        Task<AccessTokenResponse> RefreshAccessTokenAsync(string refreshToken, string scope, CancellationToken cancellationToken);
        Task<AccessTokenResponse> RequestAccessTokenAsync(string authorizationCode, Uri redirectEndpoint, CancellationToken cancellationToken);
    }
}
