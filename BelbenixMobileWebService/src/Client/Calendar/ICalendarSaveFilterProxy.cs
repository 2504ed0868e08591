using Belbenix.Mobile.ApplicationObjects.Calendar;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Calendar
{
    /// <summary>
    /// Proxy that saves a calendar filter.
    /// </summary>
    public interface ICalendarSaveFilterProxy : IProxy<CalendarSaveFilterParameter, CalendarSaveFilterPayload>
    {
    }
}
