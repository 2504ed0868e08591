/*
 * Runs sign-in, tenant, dashboard and proxy-service calls against the per-test service and checks
 * the results and errors that reach the caller. Proxies are built directly over a signed-in
 * context, or registered in a Container and run through RuntimeProxyService, which logs every
 * invocation to an ILogService. RecordingLog captures those log lines. RefusedTokenProvider drives
 * the path where the service rejects every token. Subscription tests deliver results through
 * callbacks and rely on a subscriber Guid to decide which subscription receives them.
 */
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.Composition;
using Belbenix.Mobile.Diagnostics;
using Belbenix.Mobile.DomainObjects.Tenant;
using Belbenix.Mobile.Example;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.WebService.Absences;
using Belbenix.Mobile.WebService.Absences.Contracts;
using Belbenix.Mobile.WebService.Authentication;
using Belbenix.Mobile.WebService.Client;
using Belbenix.Mobile.WebService.Client.Runtime;
using Belbenix.Mobile.WebService.Client.Runtime.Tenant;
using Xunit;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Sign-in, the proxy service, the authenticated call, dashboard and tenant.
    /// </summary>
    public class SignInAndProxyServiceTests : ServiceTest
    {
        /// <summary>
        /// Prefixes each message with its level so tests can match on "debug …" or "error …"; the
        /// lock guards the list against concurrent appends.
        /// </summary>
        private sealed class RecordingLog : ILogService
        {
            public readonly List<string> Lines = new List<string>();

            public void LogToDebug(string tag, string message) { lock (Lines) Lines.Add("debug " + message); }
            public void LogToInfo(string tag, string message) { lock (Lines) Lines.Add("info " + message); }
            public void LogToError(string tag, string message) { lock (Lines) Lines.Add("error " + message); }
        }

        /// <summary>
        /// Hands a token that the web service refuses every time.
        /// </summary>
        private sealed class RefusedTokenProvider : ITokenProvider
        {
            /// <summary>
            /// Set when the proxy gives up on the token and asks for a new sign-in.
            /// </summary>
            public bool AuthorizationInvalidated;

            public Task<string> GetTokenAsync() { return Task.FromResult("refused"); }
            public Task InvalidateAuthorizationAsync() { AuthorizationInvalidated = true; return Task.CompletedTask; }
            public Task InvalidateTokenAsync() { return Task.CompletedTask; }
        }

        [Fact]
        public async Task SignInGivesTokensForTheUserAndRefreshReplacesThem()
        {
            var client = AuthenticationClient();
            // The last argument is appended as a tenant path segment after OAuth/Authorize, with a
            // trailing slash.
            Assert.Equal("/OAuth/Authorize/acme/", client.GetAuthorizationUri(Program.RedirectEndpoint, "all", "s t", "acme").AbsolutePath);

            var tokens = await Program.SignInAsync(client, "anna", "anna-pass");
            Assert.Equal("bearer", tokens.TokenType);
            Assert.Equal(3600, tokens.ExpiresIn);
            var info = await client.GetTokenInfoAsync(tokens.AccessToken, CancellationToken.None);
            Assert.Equal("anna", info.Username);
            Assert.Equal(Anna, info.PersonGuid);

            // A refresh issues a new access token, and the next line shows the old one is then
            // refused with InvalidToken.
            var refreshed = await client.RefreshAccessTokenAsync(tokens.RefreshToken, null, CancellationToken.None);
            Assert.NotEqual(tokens.AccessToken, refreshed.AccessToken);
            Assert.Equal("anna", (await client.GetTokenInfoAsync(refreshed.AccessToken, CancellationToken.None)).Username);
            var replaced = await Assert.ThrowsAsync<OAuth2Exception>(() => client.GetTokenInfoAsync(tokens.AccessToken, CancellationToken.None));
            Assert.Equal(OAuth2Error.InvalidToken, replaced.OAuth2Error);
        }

        /// <summary>
        /// An OAuth2 error code gives an OAuth2Exception; any other error a plain AuthenticationException.
        /// </summary>
        [Fact]
        public async Task SignInFailuresAreAuthenticationErrors()
        {
            // The authorization code comes from the right client, but exchanging it with secret
            // "guess" is refused as InvalidClient.
            var code = await Program.AuthorizeAsync(AuthenticationClient(), "anna", "anna-pass");
            var wrongSecret = await Assert.ThrowsAsync<OAuth2Exception>(() => AuthenticationClient("guess").RequestAccessTokenAsync(code, Program.RedirectEndpoint, CancellationToken.None));
            Assert.Equal(OAuth2Error.InvalidClient, wrongSecret.OAuth2Error);

            var context = Program.CreateContext(Endpoint);
            // Pointing AuthServer at a path the service does not serve makes the token request
            // fail with a non-OAuth2 error.
            context.AuthServer = new Uri(Endpoint, "elsewhere/");
            var elsewhere = new RuntimeAuthenticationClient(context);
            // With all arguments null, the path has no tenant segment and no trailing slash.
            Assert.Equal("/elsewhere/OAuth/Authorize", elsewhere.GetAuthorizationUri(null, null, null, null).AbsolutePath);
            var notOAuth2 = await Assert.ThrowsAsync<AuthenticationException>(() => elsewhere.RequestAccessTokenAsync(code, Program.RedirectEndpoint, CancellationToken.None));
            Assert.Equal("not_found", notOAuth2.Error.ErrorCode);
        }

        [Fact]
        public async Task DashboardShowsThePersonTheirTasksAndButtons()
        {
            // The dashboard proxy takes no parameter, so null is passed.
            var dashboard = await new RuntimeDashboardGetDataProxy(await SignInAsync("mark")).InvokeAsync(null, CancellationToken.None);
            Assert.Equal(Mark, dashboard.Person.PersonGuid);
            Assert.Equal("Finance manager", dashboard.Person.PositionTitle);
            Assert.Empty(dashboard.Tasks);
            Assert.Equal(0, dashboard.TotalTasksCount);
            Assert.Empty(dashboard.PeopleAway);
            Assert.True(dashboard.VisibleButtons.showAbsenceButton);
            Assert.False(dashboard.VisibleButtons.showToilButton);
        }

        [Fact]
        public async Task TenantInfoListsTheActiveModules()
        {
            var tenant = await new RuntimeGetTenantInfoProxy(await SignInAsync("anna")).InvokeAsync(null, CancellationToken.None);
            // The modules are the ones the service holds for the tenant, in order.
            Assert.Equal(new[] { 1, 3, 7 }, tenant.ActiveModuleIdsField);
        }

        [Fact]
        public async Task ProxyServiceRunsTheRegisteredProxyAndLogs()
        {
            var context = await SignInAsync("anna");
            // RuntimeProxyService resolves the proxy from the container by its interface type, so
            // the proxy must be registered under IDashboardGetDataProxy.
            var container = new Container();
            container.Register<IDashboardGetDataProxy>(new RuntimeDashboardGetDataProxy(context));
            var log = new RecordingLog();
            var service = new RuntimeProxyService(container, log);

            // The type arguments name the proxy interface, the parameter type and the result type;
            // object with null means no parameter.
            var dashboard = await Program.InvokeAsync<IDashboardGetDataProxy, object, DashboardData>(service, null);
            Assert.Equal(Anna, dashboard.Person.PersonGuid);
            // A success is logged at debug level with the interface name first.
            Assert.Contains(log.Lines, l => l.StartsWith("debug IDashboardGetDataProxy invocation succeeded"));
        }

        [Fact]
        public async Task FailedCallReachesTheCallbackAsAWebServiceException()
        {
            var container = new Container();
            container.Register<IAbsenceDetailsGetDataProxy>(new RuntimeAbsenceDetailsGetDataProxy(await SignInAsync("anna")));
            var log = new RecordingLog();
            var service = new RuntimeProxyService(container, log);

            // A random absence Guid is unknown to the service, so its not_found error reaches the
            // caller as a WebServiceException.
            var failure = await Assert.ThrowsAsync<WebServiceException>(() =>
                Program.InvokeAsync<IAbsenceDetailsGetDataProxy, AbsenceDetailsGetDataParameter, AbsenceDetailsData>(service, new AbsenceDetailsGetDataParameter(Guid.NewGuid())));
            Assert.Equal("not_found", failure.Error.ErrorCode);
            Assert.StartsWith("Web service error 'not_found': No absence", failure.Message);
            // Failures are logged at error level, again led by the interface name.
            Assert.Contains(log.Lines, l => l.StartsWith("error IAbsenceDetailsGetDataProxy invocation failed"));
        }

        [Fact]
        public async Task ReplacedSubscriptionGetsNothingAndDisposedOneThrows()
        {
            var container = new Container();
            container.Register<IDashboardGetDataProxy>(new RuntimeDashboardGetDataProxy(await SignInAsync("anna")));
            IProxyService service = new RuntimeProxyService(container, new RecordingLog());
            var subscriber = Guid.NewGuid();
            var replacedCalls = 0;
            // InvokeProxy returns nothing and hands its result to the callback, so a
            // TaskCompletionSource turns that callback into something to await.
            var replacement = new TaskCompletionSource<IProxyServiceResponse<object, DashboardData>>();

            var replaced = service.Subscribe<IDashboardGetDataProxy, object, DashboardData>(subscriber, r => replacedCalls++);
            // The call starts on the first subscription with user state "first", before the same
            // subscriber Guid subscribes again.
            replaced.InvokeProxy(null, "first");
            // Subscribing again with the same subscriber Guid replaces the first subscription, and
            // the call already under way reports to the new callback.
            var current = service.Subscribe<IDashboardGetDataProxy, object, DashboardData>(subscriber, replacement.SetResult);
            var response = await replacement.Task;
            Assert.Equal("first", response.UserState);
            Assert.Equal(Anna, response.Result.Person.PersonGuid);
            // The replaced callback never ran, although the call was started through it.
            Assert.Equal(0, replacedCalls);
            // A replaced subscription counts as disposed.
            Assert.Throws<ObjectDisposedException>(() => replaced.InvokeProxy(null, null));

            current.Dispose();
            Assert.Throws<ObjectDisposedException>(() => current.InvokeProxy(null, null));
            // Keeps current reachable up to this point, so the asserts above run on a live object.
            GC.KeepAlive(current);
        }

        [Fact]
        public async Task StaleTokenIsRefreshedAndTheCallRetried()
        {
            var client = AuthenticationClient();
            var tokens = await Program.SignInAsync(client, "anna", "anna-pass");
            // The access token is a value the service never issued, while the refresh token is
            // real, so the first call is refused.
            var context = WithTokens(client, new AccessTokenResponse("stale", "bearer", 3600, tokens.RefreshToken));

            // The proxy gets the refusal, refreshes through the TokenProvider and retries, so the
            // dashboard still arrives.
            var dashboard = await new RuntimeDashboardGetDataProxy(context).InvokeAsync(null, CancellationToken.None);
            Assert.Equal(Anna, dashboard.Person.PersonGuid);
            // The provider now holds the refreshed token instead of "stale".
            Assert.NotEqual("stale", await context.TokenProvider.GetTokenAsync());
        }

        [Fact]
        public async Task WithoutAValidTokenAuthenticationIsRequired()
        {
            // The service refuses "refused" every time, so no retry can succeed, and the proxy
            // throws AuthenticationRequiredException after invalidating the authorization.
            var refusedTokens = new RefusedTokenProvider();
            var refused = Program.CreateContext(Endpoint);
            refused.TokenProvider = refusedTokens;
            await Assert.ThrowsAsync<AuthenticationRequiredException>(() => new RuntimeGetTenantInfoProxy(refused).InvokeAsync(null, CancellationToken.None));
            Assert.True(refusedTokens.AuthorizationInvalidated);

            // A token response with every field null leaves the provider with no access token, so
            // the call fails before any request.
            var none = WithTokens(AuthenticationClient(), new AccessTokenResponse(null, null, null, null));
            var failure = await Assert.ThrowsAsync<AuthenticationRequiredException>(() => new RuntimeGetTenantInfoProxy(none).InvokeAsync(null, CancellationToken.None));
            Assert.StartsWith("No access token available", failure.Message);
        }
    }
}
