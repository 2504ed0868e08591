using System;

namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Represents an exception that occurs when an OAuth2 issue takes place.
    /// </summary>
    public class OAuth2Exception : AuthenticationException
    {
        private readonly OAuth2Error _oAuth2Error;

        /// <summary>
        /// A null message makes the text come from the WebServiceError, as in WebServiceException.
        /// </summary>
        public OAuth2Exception(WebServiceError error, OAuth2Error oAuth2Error) : this(null, error, oAuth2Error, null) { }

        public OAuth2Exception(string message, WebServiceError error, OAuth2Error oAuth2Error, Exception innerException)
            : base(message, error, innerException)
        {
            _oAuth2Error = oAuth2Error;
        }

        /// <summary>
        /// Gets the specific standard OAuth2 error code.
        /// </summary>
        public OAuth2Error OAuth2Error
        {
            get { return _oAuth2Error; }
        }
    }
}
