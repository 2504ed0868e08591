/*
 * Lists the OAuth2 error codes an OAuth2Exception carries, so callers can branch on the specific
 * failure.
 */
namespace Belbenix.Mobile.WebService.Authentication
{
    public enum OAuth2Error
    {
        AccessDenied,
        InsufficientScope,
        InvalidClient,
        InvalidGrant,
        InvalidRequest,
        InvalidScope,
        InvalidToken,
        ServerError,
        TemporarilyUnavailable,
        UnauthorizedClient,
        UnsupportedGrantType,
        UnsupportedResponseType,
    }
}
