/*
 * Base exception for web service failures, carrying an optional WebServiceError and building a
 * message from it when none is given.
 */
using System;

namespace Belbenix.Mobile.WebService
{
    public class WebServiceException : Exception
    {
        private const string MessageCodeDescriptionFormat = @"Web service error '{0}': {1}";
        private const string MessageCodeFormat = @"Web service error '{0}'";
        private readonly WebServiceError _error;

        public WebServiceException(string message) : this(message, null, null)
        {
        }

        public WebServiceException(WebServiceError error) : this(null, error, null)
        {
        }

        /// <summary>
        /// An explicit message wins; otherwise FormatMessage builds one from the error, so code X
        /// with description Y gives "Web service error 'X': Y", and code X with an empty
        /// description gives "Web service error 'X'".
        /// </summary>
        public WebServiceException(string message, WebServiceError error, Exception innerException)
            : base(message ?? FormatMessage(error), innerException)
        {
            _error = error;
        }

        public WebServiceError Error
        {
            get { return _error; }
        }

        private static string FormatMessage(WebServiceError error)
        {
            // With neither an error nor a message, the message passed on is null, so Exception
            // falls back to its default text.
            if (error == null)
                return null;
            else if (String.IsNullOrEmpty(error.ErrorDescription))
                return String.Format(MessageCodeFormat, error.ErrorCode);
            else
                return String.Format(MessageCodeDescriptionFormat, error.ErrorCode, error.ErrorDescription);
        }
    }
}
