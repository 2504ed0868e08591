/*
 * Holds one calendar filter for a save request, shaped like the add parameter: the filter given to
 * the constructor is exposed read-only as PersonCalendarFilter.
 */
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.Webservice.Client.Calendar
{
    public class CalendarSaveFilterParameter
    {
        private readonly CalendarFilter _personCalendarFilter;

        public CalendarSaveFilterParameter(CalendarFilter calendarFilter)
        {
            _personCalendarFilter = calendarFilter;
        }

        public CalendarFilter PersonCalendarFilter
        {
            get { return _personCalendarFilter; }
        }
    }
}
