namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// The version of the Web Service API on which this client library is based.
    /// </summary>
    internal static class ApiVersion
    {
        /// <summary>
        /// The version of the Web Service API on which this client library is based.
        /// </summary>
        public const int TargetApiVersion = 11;
    }
}
