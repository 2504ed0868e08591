/*
 * Supplies an access token asynchronously and lets callers discard the token or the whole
 * authorization.
 */
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Authentication
{
    public interface ITokenProvider
    {
        Task<string> GetTokenAsync();
        Task InvalidateAuthorizationAsync();
        Task InvalidateTokenAsync();
    }
}
