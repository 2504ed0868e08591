/*
 * Totals one timesheet's time for a single entry type, as whole hours plus minutes and as decimal
 * hours, with the colour used to show that type.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetEntryType
    {
        public Guid TSPersonTimesheetGuid { get; set; }

        public Guid? TSEntryTypeCodeGuid { get; set; }

        public string TSEntryTypeName { get; set; }

        public int? TotalWholeHours { get; set; }

        public int? TotalMinutes { get; set; }

        public decimal? TotalHours { get; set; }

        public string TSEntryTypeDisplayColour { get; set; }
    }
}
