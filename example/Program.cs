/*
 * Command-line sample of the client library. It builds a context from the service URL, signs in
 * through the authorization-code flow with the given user and password, and so gets an access
 * token and a refresh token. It then hands those tokens to a TokenProvider on the context and
 * builds a RuntimeProxyService over a container of proxies. The provider must be on the context
 * before any proxy runs, because RuntimeProxy calls back into it on a 401. Each proxy call goes
 * through the service's subscribe-and-callback model, which the generic InvokeAsync turns into an
 * awaitable result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.Composition;
using Belbenix.Mobile.Diagnostics;
using Belbenix.Mobile.DomainObjects.Tenant;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.WebService.Authentication;
using Belbenix.Mobile.WebService.Client;
using Belbenix.Mobile.WebService.Client.Runtime;
using Belbenix.Mobile.WebService.Client.Runtime.Tenant;
using Belbenix.Mobile.WebService.Tenant;

namespace Belbenix.Mobile.Example
{
    /// <summary>
    /// Does the app's part: signs in, hands the library a token provider, a log service and a
    /// container of proxies, and reads the dashboard and the tenant's modules through the proxy
    /// service. Usage: Example SERVICE_URL USER PASSWORD
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The app's OAuth client, as the service knows it.
        /// </summary>
        public const string ClientId = "belbenix-mobile";
        /// <summary>
        /// Travels with ClientId on every context that CreateContext builds.
        /// </summary>
        public const string ClientSecret = "s3cret";

        /// <summary>
        /// The same value goes into the authorization URI and the code exchange, so both steps name
        /// one redirect.
        /// </summary>
        public static readonly Uri RedirectEndpoint = new Uri("belbenix-mobile://oauth/callback");

        public static async Task<int> Main(string[] args)
        {
            // Exit codes: 2 for wrong usage, 1 for a refused sign-in, 0 for success. Any other
            // failure escapes Main as an exception.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Example SERVICE_URL USER PASSWORD");
                return 2;
            }

            var context = CreateContext(new Uri(args[0]));
            var authenticationClient = new RuntimeAuthenticationClient(context);
            AccessTokenResponse tokens;
            try
            {
                // Only AuthenticationException, and any type derived from it, becomes exit code 1.
                tokens = await SignInAsync(authenticationClient, args[1], args[2]);
            }
            catch (AuthenticationException x)
            {
                Console.Error.WriteLine("Sign-in failed: " + x.Message);
                return 1;
            }
            // Uses the new access token directly, before any token provider exists.
            var tokenInfo = await authenticationClient.GetTokenInfoAsync(tokens.AccessToken, CancellationToken.None);
            Console.WriteLine("Signed in as {0}", tokenInfo.Username);

            // From here on the provider owns the tokens. The local tokens value is not updated
            // when the provider refreshes.
            context.TokenProvider = new TokenProvider(authenticationClient, tokens);
            // Every proxy interface named in the InvokeAsync calls below is registered here under
            // that interface type.
            var container = new Container();
            container.Register<IDashboardGetDataProxy>(new RuntimeDashboardGetDataProxy(context));
            container.Register<IGetTenantInfoProxy>(new RuntimeGetTenantInfoProxy(context));
            var proxyService = new RuntimeProxyService(container, new ConsoleLogService());

            // These proxies take an object parameter, and null is passed for it.
            var dashboard = await InvokeAsync<IDashboardGetDataProxy, object, DashboardData>(proxyService, null);
            Console.WriteLine("{0}, {1}: {2} open task(s)", dashboard.Person.FormattedName, dashboard.Person.PositionTitle, dashboard.TotalTasksCount);
            foreach (var task in dashboard.Tasks)
                Console.WriteLine("  task: {0}", task.Description);
            Console.WriteLine("People away today: {0}", dashboard.PeopleAway.Count);
            // The lower-case property names are used as the library declares them.
            Console.WriteLine("Absence button: {0}, clocking: {1}", dashboard.VisibleButtons.showAbsenceButton, dashboard.VisibleButtons.clockInEnabled);

            var tenant = await InvokeAsync<IGetTenantInfoProxy, object, TenantInfo>(proxyService, null);
            Console.WriteLine("Active modules: {0}", string.Join(", ", tenant.ActiveModuleIdsField));
            return 0;
        }

        public static WebServiceContext CreateContext(Uri endpoint)
        {
            // Sign-in and the data calls both go to the one URL given on the command line.
            return new WebServiceContext { Endpoint = endpoint, AuthServer = endpoint, ClientId = ClientId, ClientSecret = ClientSecret };
        }

        /// <summary>
        /// Signs in: the browser's part, then the code exchanged for tokens.
        /// </summary>
        public static async Task<AccessTokenResponse> SignInAsync(RuntimeAuthenticationClient client, string userName, string password)
        {
            // The code from the browser step is exchanged at once. The redirect passed here must
            // match the one used in AuthorizeAsync.
            var code = await AuthorizeAsync(client, userName, password);
            return await client.RequestAccessTokenAsync(code, RedirectEndpoint, CancellationToken.None);
        }

        /// <summary>
        /// The browser's part of the sign-in: the login on the authorization URI, then the
        /// redirect's code taken and its state checked; a refused login is an OAuth2 error.
        /// </summary>
        public static async Task<string> AuthorizeAsync(RuntimeAuthenticationClient client, string userName, string password)
        {
            var state = Guid.NewGuid().ToString("N");
            var authorizationUri = client.GetAuthorizationUri(RedirectEndpoint, null, state, null);
            // Redirects are not followed, so the 302 itself comes back and its Location header can
            // be read.
            using (var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            {
                // Basic credentials are "user:password" in UTF-8, base64-encoded; for example, ann
                // and pw give "YW5uOnB3".
                browser.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password)));
                using (var response = await browser.GetAsync(authorizationUri))
                {
                    // Only a 302 counts as a successful login. Any other status, including other
                    // redirect codes, is read as an error body.
                    if (response.StatusCode != HttpStatusCode.Redirect)
                    {
                        var error = await WebServiceUtilities.GetErrorAsync(response);
                        // An error code that parses as an OAuth2 error gives the more specific
                        // exception; any other code gives a plain AuthenticationException.
                        if (WebServiceUtilities.TryParseOAuth2Error(error.ErrorCode, out var oAuth2Error))
                            throw new OAuth2Exception(error, oAuth2Error);
                        throw new AuthenticationException(error);
                    }
                    // For example, "?code=abc&state=f1" becomes code=abc and state=f1. Splitting
                    // at the first '=' keeps any later '=' in the value, and a pair without '='
                    // gets an empty value. A repeated key makes ToDictionary throw.
                    var query = response.Headers.Location.Query.TrimStart('?').Split('&')
                        .Select(pair => pair.Split('=', 2))
                        .ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair.Length > 1 ? pair[1] : ""));
                    if (!query.TryGetValue("state", out var returnedState) || returnedState != state)
                        throw new CsrfException("The sign-in redirect did not bring back the state that was sent");
                    // Throws KeyNotFoundException if the redirect carries no code.
                    return query["code"];
                }
            }
        }

        /// <summary>
        /// Runs one proxy through the proxy service and waits for its callback; Result rethrows a
        /// failure.
        /// </summary>
        public static async Task<TResult> InvokeAsync<TProxy, TParameter, TResult>(IProxyService proxyService, TParameter parameter)
            where TProxy : class, IProxy<TParameter, TResult>
        {
            // Continuations run asynchronously, so the code after the await does not run inside
            // the proxy service's SetResult callback.
            var response = new TaskCompletionSource<IProxyServiceResponse<TParameter, TResult>>(TaskCreationOptions.RunContinuationsAsynchronously);
            // Each call subscribes under a new Guid, and the subscription is disposed once the
            // response has arrived.
            using (var subscription = proxyService.Subscribe<TProxy, TParameter, TResult>(Guid.NewGuid(), response.SetResult))
            {
                subscription.InvokeProxy(parameter, null);
                return (await response.Task).Result;
            }
        }
    }

    /// <summary>
    /// Hands the library the access token, and refreshes it when the library invalidates it.
    /// </summary>
    public sealed class TokenProvider : ITokenProvider
    {
        /// <summary>
        /// A null _accessToken means the next GetTokenAsync must refresh. A null _refreshToken
        /// means the authorization is gone.
        /// </summary>
        private readonly RuntimeAuthenticationClient _client;
        private string _accessToken;
        private string _refreshToken;

        public TokenProvider(RuntimeAuthenticationClient client, AccessTokenResponse tokens)
        {
            _client = client;
            _accessToken = tokens.AccessToken;
            _refreshToken = tokens.RefreshToken;
        }

        /// <summary>
        /// A refused refresh ends the authorization: no token, so the app signs in again.
        /// </summary>
        public async Task<string> GetTokenAsync()
        {
            // Cases: with an access token, it is returned as is; with only a refresh token, it is
            // refreshed first; with neither, null is returned.
            if (_accessToken == null && _refreshToken != null)
            {
                try
                {
                    var tokens = await _client.RefreshAccessTokenAsync(_refreshToken, null, CancellationToken.None);
                    _accessToken = tokens.AccessToken;
                    // The refresh token is replaced by whatever the refresh returns, so a response
                    // without one ends later refreshes.
                    _refreshToken = tokens.RefreshToken;
                }
                catch (AuthenticationException)
                {
                    // The access token stays null, so this call and every later one return null
                    // without trying to refresh again.
                    _refreshToken = null;
                }
            }
            return _accessToken;
        }

        public Task InvalidateAuthorizationAsync()
        {
            // Called after a second 401. From then on GetTokenAsync always returns null.
            _accessToken = _refreshToken = null;
            return Task.CompletedTask;
        }

        public Task InvalidateTokenAsync()
        {
            // Called after a first 401. Keeping the refresh token makes the next GetTokenAsync
            // fetch a new access token.
            _accessToken = null;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Writes the library's log lines to the console.
    /// </summary>
    public sealed class ConsoleLogService : ILogService
    {
        public void LogToDebug(string tag, string message)
        {
            Console.WriteLine("[debug] {0}: {1}", tag, message);
        }

        public void LogToInfo(string tag, string message)
        {
            Console.WriteLine("[info] {0}: {1}", tag, message);
        }

        public void LogToError(string tag, string message)
        {
            // Only error lines go to standard error; debug and info lines go to standard output.
            Console.Error.WriteLine("[error] {0}: {1}", tag, message);
        }
    }
}
