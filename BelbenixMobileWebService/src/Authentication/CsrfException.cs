using System;

namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Represents an exception that occurs when a cross-site request forgery exception is discovered.
    /// </summary>
    public class CsrfException : AuthenticationException
    {
        public CsrfException(string message) : base(message) { }

        /// <summary>
        /// This overload lets a service error and an inner exception be attached.
        /// </summary>
        public CsrfException(string message, WebServiceError error, Exception innerException) : base(message, error, innerException) { }
    }
}
