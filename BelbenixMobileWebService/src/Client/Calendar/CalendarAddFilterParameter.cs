/*
 * Wraps one calendar filter for an add request; the filter passed to the constructor is kept as
 * given and exposed read-only as PersonCalendarFilter.
 */
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.Webservice.Client.Calendar
{
    public class CalendarAddFilterParameter
    {
        private readonly CalendarFilter _personCalendarFilter;

        public CalendarAddFilterParameter(CalendarFilter calendarFilter)
        {
            _personCalendarFilter = calendarFilter;
        }

        public CalendarFilter PersonCalendarFilter
        {
            get { return _personCalendarFilter; }
        }
    }
}
