using System;

namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Represents an exception that occurs when an authentication issue takes place.
    /// </summary>
    public class AuthenticationException : WebServiceException
    {
        /// <summary>
        /// Each constructor forwards to WebServiceException, so the message rules there apply.
        /// </summary>
        public AuthenticationException(string message) : base(message) { }

        public AuthenticationException(WebServiceError error) : base(error) { }

        public AuthenticationException(string message, WebServiceError error, Exception innerException) : base(message, error, innerException) { }
    }
}
