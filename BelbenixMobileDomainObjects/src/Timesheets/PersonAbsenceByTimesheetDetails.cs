/*
 * Shows one absence entry on a timesheet date, with optional start and end times and a duration
 * given both as a DateTime and as a decimal.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonAbsenceByTimesheetDetails
    {
        public string TranslatedAbsPlanTypeName { get; set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; set; }

        public DateTime EntryDate { get; set; }

        public DateTime? Duration { get; set; }

        public decimal? DurationAsDecimal { get; set; }

        public bool IsManual { get; set; }
    }
}
