using System;
using System.Globalization;

namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// Formats dates for the web service's query strings.
    /// </summary>
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The date and time as invariant ISO 8601 text, such as "2026-12-14T09:30:00".
        /// </summary>
        public static string ToISO8601(this DateTime value)
        {
            return value.ToString("s", CultureInfo.InvariantCulture);
        }
    }
}
