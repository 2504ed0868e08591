/*
 * Sends one HTTP request per attempt for a typed proxy and turns the reply into its result. A
 * derived class builds the request from the parameter; the base class sends it with a new
 * HttpClient whose timeout comes from the context, then passes the response to an overridable
 * success handler or error handler. The public InvokeAsync starts the private overload with a
 * retry count of zero. The error handler can call that overload again with a count of one, so each
 * call retries at most once. Because of that retry, PrepareRequestAsync must be able to build a
 * new request every time it is called.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Belbenix.Mobile.WebService.Authentication;
using Newtonsoft.Json;

namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// Base of the runtime proxies: sends the request that a proxy prepares and turns the response
    /// into its result. A 401 invalidates the token and sends the request once more; a second 401
    /// invalidates the authorization.
    /// </summary>
    public abstract class RuntimeProxy<TParameter, TResult> : IProxy<TParameter, TResult>
    {
        private readonly WebServiceContext _context;

        protected RuntimeProxy(WebServiceContext context)
        {
            // Checking here keeps Context and the token provider calls below from ever running
            // against a null context.
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            _context = context;
        }

        protected WebServiceContext Context
        {
            get { return _context; }
        }

        public Task<TResult> InvokeAsync(TParameter parameter, CancellationToken cancellationToken)
        {
            // A count of zero marks the first attempt, so a 401 on it still gets one retry.
            return InvokeAsync(parameter, cancellationToken, 0);
        }

        /// <summary>
        /// Called again on a retry, so it must not hand back a request that was already sent. The
        /// base class disposes each request after sending it.
        /// </summary>
        protected abstract Task<HttpRequestMessage> PrepareRequestAsync(TParameter parameter);

        protected HttpContent CreateJsonContent(object value)
        {
            // Serialized with Newtonsoft's default settings and sent as UTF-8 with the
            // application/json media type.
            return new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");
        }

        protected virtual Task<TResult> ProcessSuccessfulResponseAsync(HttpResponseMessage response, TParameter parameter)
        {
            // The default reads the whole body as JSON of type TResult. Override this for replies
            // that need other handling.
            return WebServiceUtilities.DeserializeJsonFromResponseAsync<TResult>(response);
        }

        /// <summary>
        /// Reached for every status outside 200–299; nothing else retries.
        /// </summary>
        protected virtual async Task<TResult> ProcessErrorResponseAsync(HttpResponseMessage response, TParameter parameter, CancellationToken cancellationToken, int retryCount)
        {
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                if (retryCount == 0)
                {
                    await _context.TokenProvider.InvalidateTokenAsync().ConfigureAwait(false);
                    return await InvokeAsync(parameter, cancellationToken, retryCount + 1).ConfigureAwait(false);
                }

                // Clearing the whole authorization means that, in the example's TokenProvider, the
                // refresh token is gone too, so only a new sign-in helps.
                await _context.TokenProvider.InvalidateAuthorizationAsync().ConfigureAwait(false);
                throw new AuthenticationRequiredException(
                    String.Format("The web service refused the access token for {0}", response.RequestMessage.RequestUri)
                );
            }

            // Every other error status, including server errors, becomes a WebServiceException
            // built from the error body, with no retry.
            var error = await WebServiceUtilities.GetErrorAsync(response).ConfigureAwait(false);
            throw new WebServiceException(error);
        }

        private async Task<TResult> InvokeAsync(TParameter parameter, CancellationToken cancellationToken, int retryCount)
        {
            using (var httpClient = new HttpClient())
            {
                // The timeout is set before sending, because HttpClient does not accept a change
                // after its first request.
                httpClient.Timeout = WebServiceUtilities.GetTimeout(_context);
                using (var request = await PrepareRequestAsync(parameter).ConfigureAwait(false))
                using (var response = await httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false))
                {
                    if (response.IsSuccessStatusCode)
                    {
                        return await ProcessSuccessfulResponseAsync(response, parameter).ConfigureAwait(false);
                    }
                    return await ProcessErrorResponseAsync(response, parameter, cancellationToken, retryCount).ConfigureAwait(false);
                }
            }
        }
    }
}
