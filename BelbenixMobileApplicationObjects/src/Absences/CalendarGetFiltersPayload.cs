/*
 * Returns the calendar filters loaded for the user, with a success flag and any messages produced
 * while loading them.
 */
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    public sealed class CalendarGetFiltersPayload
    {

        public List<CalendarFilter> CalendarFilters { get; set; }

        public IList<Message> Messages { get; set; }

        public bool Success { get; set; }

    }
}
