using Belbenix.Mobile.DomainObjects.Absences;
using System.Collections.Generic;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that gets the calendar entries in a date range.
    /// </summary>
    public interface ICalendarGetDataProxy : IProxy<CalendarGetDataParameter, IList<CalendarEntry>>
    {
    }
}
