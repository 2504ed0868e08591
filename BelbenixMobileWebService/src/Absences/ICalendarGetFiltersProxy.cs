using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that gets the user's calendar filters.
    /// </summary>
    public interface ICalendarGetFiltersProxy : IProxy<object, CalendarGetFiltersPayload>
    {
    }
}
