/*
 * Summarises one timesheet's week: entry format, effective range, translated plan and status text,
 * and weekly totals in hours-and-minutes and decimal form. A matching Validation set of weekly
 * totals follows, then per-day totals, per-entry-type totals and the workflow actions on offer.
 * WorkflowTaskId is nullable, so a timesheet with no task leaves it null.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetTotals
    {
        public string TSEntryFormatCode { get; set; }

        public DateTime EffectiveFrom { get; set; }

        public DateTime EffectiveTo { get; set; }

        public string TranslatedTSPlanTypeName { get; set; }

        public string TranslatedStatusDescription { get; set; }

        public Guid TSPersonTimesheetGuid { get; set; }

        public int? TotalWholeHoursWeek { get; set; }

        public int? TotalMinutesWeek { get; set; }

        public decimal? TotalHoursWeek { get; set; }

        public int? TotalWholeHoursWeekValidation { get; set; }

        public int? TotalMinutesWeekValidation { get; set; }

        public decimal? TotalHoursWeekValidation { get; set; }

        public List<PersonTimesheetDayTotal> TimesheetDayTotals { get; set; }
        
        public List<PersonTimesheetEntryType> TimesheetEntryTypes { get; set; }
        
        public List<TimesheetWorkflowAction> WorkflowActions { get; set; }
        
        public Guid? WorkflowTaskId { get; set; }

        public bool ValidateAgainstEmpWTP { get; set; }

        public string FormattedName { get; set; }
    }
}
