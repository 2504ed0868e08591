/*
 * Starts a web service per test instance on a free local port and builds signed-in contexts for
 * it. Each helper calls Program.CreateContext(Endpoint) to aim a fresh context at that service.
 * SignInAsync fetches tokens through an authentication client, and WithTokens wraps that client
 * and its tokens in a TokenProvider so later calls can refresh through it. Dispose stops the
 * service.
 */
using Belbenix.Mobile.Example;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.WebService.Authentication;
using Belbenix.WebService.StandIn;
using Microsoft.AspNetCore.Builder;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Each test gets its own stand-in web service on 127.0.0.1 and signs in as the app does.
    /// </summary>
    public abstract class ServiceTest : IDisposable
    {
        public static readonly Guid Anna = Guid.Parse("11111111-1111-1111-1111-111111111111");
        public static readonly Guid Mark = Guid.Parse("22222222-2222-2222-2222-222222222222");
        public static readonly Guid Carl = Guid.Parse("33333333-3333-3333-3333-333333333333");

        /// <summary>
        /// Port 0 lets the OS choose a free port, so Endpoint must read the bound address back from
        /// Urls rather than assume one.
        /// </summary>
        private readonly WebApplication _service = StandIn.Start("http://127.0.0.1:0");

        protected Uri Endpoint
        {
            // The trailing slash makes relative Uris such as "elsewhere/" extend the address
            // rather than replace its last segment.
            get { return new Uri(_service.Urls.First() + "/"); }
        }

        /// <summary>
        /// The default is the app's real secret; pass another value to get an InvalidClient
        /// refusal.
        /// </summary>
        protected RuntimeAuthenticationClient AuthenticationClient(string clientSecret = Program.ClientSecret)
        {
            var context = Program.CreateContext(Endpoint);
            context.ClientSecret = clientSecret;
            return new RuntimeAuthenticationClient(context);
        }

        /// <summary>
        /// A context signed in as the user (their password is the name with "-pass").
        /// </summary>
        protected async Task<WebServiceContext> SignInAsync(string userName)
        {
            var client = AuthenticationClient();
            var tokens = await Program.SignInAsync(client, userName, userName + "-pass");
            return WithTokens(client, tokens);
        }

        /// <summary>
        /// The context gets a new TokenProvider over the given client, so a refused token can be
        /// refreshed with the refresh token in tokens.
        /// </summary>
        protected WebServiceContext WithTokens(RuntimeAuthenticationClient client, AccessTokenResponse tokens)
        {
            var context = Program.CreateContext(Endpoint);
            context.TokenProvider = new TokenProvider(client, tokens);
            return context;
        }

        public void Dispose()
        {
            // xUnit disposes each test class instance, so this blocks until that test's service
            // has stopped.
            _service.StopAsync().GetAwaiter().GetResult();
        }
    }
}
