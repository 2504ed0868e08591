namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Represents an exception that occurs when a webservice has not been authenticated.
    /// </summary>
    public class AuthenticationRequiredException : AuthenticationException
    {
        /// <summary>
        /// Only a message constructor exists, so this exception never carries a WebServiceError.
        /// </summary>
        public AuthenticationRequiredException(string message) : base(message) { }
    }
}
