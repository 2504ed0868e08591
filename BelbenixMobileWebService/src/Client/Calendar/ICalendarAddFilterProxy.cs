using Belbenix.Mobile.ApplicationObjects.Calendar;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Calendar
{
    /// <summary>
    /// Proxy that adds a calendar filter.
    /// </summary>
    public interface ICalendarAddFilterProxy : IProxy<CalendarAddFilterParameter, CalendarAddFilterPayload>
    {
    }
}
