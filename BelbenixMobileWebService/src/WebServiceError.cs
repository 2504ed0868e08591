namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// The error that the web service or its OAuth2 server gave for a failed call: a code, such as
    /// "invalid_grant", and an optional description.
    /// </summary>
    public sealed class WebServiceError
    {
        private readonly string _errorCode;
        private readonly string _errorDescription;

        public WebServiceError(string errorCode, string errorDescription)
        {
            _errorCode = errorCode;
            _errorDescription = errorDescription;
        }

        public string ErrorCode
        {
            get { return _errorCode; }
        }

        public string ErrorDescription
        {
            get { return _errorDescription; }
        }
    }
}
