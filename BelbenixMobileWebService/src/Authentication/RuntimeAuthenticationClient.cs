/*
 * Talks to the OAuth2 server at the context's AuthServer. It builds the browser authorization URI,
 * exchanges an authorization code or a refresh token for an access token, and looks up information
 * about an access token. Both token grants share one private method, which fills a form-encoded
 * POST with the client ID and secret plus the grant-specific fields. Each network call gets its
 * own HttpClient from CreateHttpClient, and every non-success response is turned into an exception
 * by GetExceptionForError and thrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Authentication
{
	/// <summary>
	/// Default runtime implementation of the IAuthenticationClient. Provides direct access to OAuth2 endpoint information.
	/// </summary>
	public sealed class RuntimeAuthenticationClient : IAuthenticationClient
	{
		#region Fields

		/// <summary>
		/// These are relative paths, resolved against the AuthServer base address of each
		/// HttpClient.
		/// </summary>
		private const string AuthorizationEndpoint = "OAuth/Authorize";
		private const string TokenEndpoint = "OAuth/Token";
		private const string TokenInfoEndpoint = "OAuth/TokenInfo";

		/// <summary>
		/// Supplies AuthServer, ClientId, ClientSecret and the timeout, and is read anew on every
		/// call.
		/// </summary>
		private readonly WebServiceContext _context;

		#endregion

		#region Constructors

		public RuntimeAuthenticationClient(WebServiceContext context)
		{
			if (context == null)
				throw new ArgumentNullException("context");

			_context = context;
		}

		#endregion

		#region Methods

		/// <summary>
		/// For example, with tenantSlug "t1", client ID "app" and scope "read write", the relative
		/// part is OAuth/Authorize/t1/?response_type=code&amp;client_id=app&amp;scope=read%20write.
		/// A null redirect endpoint, or an empty scope or CSRF token, leaves its parameter out.
		/// </summary>
		public Uri GetAuthorizationUri(Uri redirectEndpoint, string scope, string csrfToken, string tenantSlug)
		{
			var relativeUri = new StringBuilder();
			relativeUri.Append(AuthorizationEndpoint);

			// A null slug adds nothing. An empty slug still adds both slashes, giving
			// OAuth/Authorize//.
			if (tenantSlug != null)
			{
				relativeUri.Append('/');
				relativeUri.Append(tenantSlug);
				relativeUri.Append('/');
			}

			// The client ID is always sent, escaped. A null ClientId makes Uri.EscapeDataString
			// throw ArgumentNullException.
			relativeUri.Append("?response_type=code&client_id=");
			relativeUri.Append(Uri.EscapeDataString(_context.ClientId));
			if (redirectEndpoint != null)
			{
				relativeUri.Append("&redirect_uri=");
				relativeUri.Append(Uri.EscapeDataString(redirectEndpoint.ToString()));
			}
			if (!string.IsNullOrEmpty(scope))
			{
				relativeUri.Append("&scope=");
				relativeUri.Append(Uri.EscapeDataString(scope));
			}
			// The CSRF token travels as the OAuth2 state parameter.
			if (!string.IsNullOrEmpty(csrfToken))
			{
				relativeUri.Append("&state=");
				relativeUri.Append(Uri.EscapeDataString(csrfToken));
			}

			// The relative path is resolved against _context.AuthServer, as the token calls are, so
			// how it joins depends on whether that base URI ends with '/'.
			return new Uri(_context.AuthServer, relativeUri.ToString());
		}

		/// <summary>
		/// Sends the access token in the query string of a GET to OAuth/TokenInfo. On success the
		/// JSON body is deserialized into AccessTokenInfo; otherwise the parsed error is thrown.
		/// </summary>
		public async Task<AccessTokenInfo> GetTokenInfoAsync(string accessToken, CancellationToken cancellationToken)
		{
			if (accessToken == null)
				throw new ArgumentNullException("accessToken");

			var relativeUri = TokenInfoEndpoint + "?access_token=" + Uri.EscapeDataString(accessToken);
			// The client and the response are disposed when the method leaves, whether it returns
			// or throws.
			using (var httpClient = CreateHttpClient())
			using (var response = await httpClient.GetAsync(relativeUri, cancellationToken).ConfigureAwait(false))
			{
				if (response.IsSuccessStatusCode)
					return await WebServiceUtilities.DeserializeJsonFromResponseAsync<AccessTokenInfo>(response).ConfigureAwait(false);

				var error = await WebServiceUtilities.GetErrorAsync(response).ConfigureAwait(false);
				throw GetExceptionForError(error);
			}
		}

		/// <summary>
		/// Refresh grant. The code and the redirect endpoint are passed as null, and that null code
		/// is what selects the refresh_token branch of the shared method.
		/// </summary>
		public Task<AccessTokenResponse> RefreshAccessTokenAsync(string refreshToken, string scope, CancellationToken cancellationToken)
		{
			if (refreshToken == null)
				throw new ArgumentNullException("refreshToken");

			return RequestOrRefreshAccessTokenAsync(null, null, refreshToken, scope, cancellationToken);
		}

		/// <summary>
		/// Code grant. The non-null code makes the shared method send grant_type
		/// authorization_code, and the redirect endpoint is added only when given.
		/// </summary>
		public Task<AccessTokenResponse> RequestAccessTokenAsync(string authorizationCode, Uri redirectEndpoint, CancellationToken cancellationToken)
		{
			if (authorizationCode == null)
				throw new ArgumentNullException("authorizationCode");

			return RequestOrRefreshAccessTokenAsync(authorizationCode, redirectEndpoint, null, null, cancellationToken);
		}

		/// <summary>
		/// A new client for each call, disposed by the caller, with the context's timeout.
		/// </summary>
		private HttpClient CreateHttpClient()
		{
			return new HttpClient
			{
				BaseAddress = _context.AuthServer,
				Timeout = WebServiceUtilities.GetTimeout(_context)
			};
		}

		/// <summary>
		/// Returns an OAuth2Exception when the error code is a known OAuth2 error, and otherwise an
		/// AuthenticationException, for the caller to throw.
		/// </summary>
		private Exception GetExceptionForError(WebServiceError error)
		{
			OAuth2Error oAuth2Error;
			if (WebServiceUtilities.TryParseOAuth2Error(error.ErrorCode, out oAuth2Error))
				return new OAuth2Exception(error, oAuth2Error);

			return new AuthenticationException(error);
		}

		/// <summary>
		/// Exactly one grant is sent. A non-null authorizationCode wins; otherwise refreshToken is
		/// used. A caller that wants a refresh must therefore pass null for the code.
		/// </summary>
		private async Task<AccessTokenResponse> RequestOrRefreshAccessTokenAsync(string authorizationCode, Uri redirectEndpoint, string refreshToken, string scope, CancellationToken cancellationToken)
		{
			var postParameters = new Dictionary<string, string>();
			// The client credentials go in the form body for both grants, not in a header.
			postParameters.Add("client_id", _context.ClientId);
			postParameters.Add("client_secret", _context.ClientSecret);
			if (authorizationCode != null)
			{
				postParameters.Add("grant_type", "authorization_code");
				postParameters.Add("code", authorizationCode);

				if (redirectEndpoint != null)
					postParameters.Add("redirect_uri", redirectEndpoint.ToString());
			}
			else
			{
				postParameters.Add("grant_type", "refresh_token");
				postParameters.Add("refresh_token", refreshToken);

				// A null or empty scope leaves the field out of the refresh request.
				if (!string.IsNullOrEmpty(scope))
					postParameters.Add("scope", scope);
			}

			// The form content is disposed together with the client and the response.
			using (var httpClient = CreateHttpClient())
			using (var content = new FormUrlEncodedContent(postParameters))
			using (var response = await httpClient.PostAsync(TokenEndpoint, content, cancellationToken).ConfigureAwait(false))
			{
				if (response.IsSuccessStatusCode)
				{
					var json = await WebServiceUtilities.GetJsonFromResponseAsync(response).ConfigureAwait(false);
					// The fields are read from the JSON by name. expires_in is cast to a nullable
					// int, so the token lifetime in the returned object can be null.
					return new AccessTokenResponse((string)json["access_token"], (string)json["token_type"], (int?)json["expires_in"], (string)json["refresh_token"]);
				}

				// A non-success response never returns: the error is parsed and the exception from
				// GetExceptionForError is thrown.
				var error = await WebServiceUtilities.GetErrorAsync(response).ConfigureAwait(false);
				throw GetExceptionForError(error);
			}
		}

		#endregion		
	}
}
