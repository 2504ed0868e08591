using Belbenix.Mobile.DomainObjects.Timesheets;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    /// <summary>
    /// One timesheet for one person and plan, with its day totals, detail lines, absences and the
    /// workflow actions open to the user.
    /// </summary>
    public class PersonTimesheet
    {
        /// <summary>
        /// A unique id representing a specific employee
        /// </summary>
        public Guid PersonGuid { get; set; }

        public Guid TSPlanTypeGuid { get; set; }

        public Guid TSPersonPlanGuid { get; set; }

        public string TSEntryFormatCode { get; set; }

        public DateTime EffectiveFrom { get; set; }

        public DateTime EffectiveTo { get; set; }

        public string TranslatedTSPlanTypeName { get; set; }

        public string TranslatedStatusDescription { get; set; }

        public Guid TSPersonTimesheetGuid { get; set; }

        /// <summary>
        /// Week totals come in two forms, whole hours plus minutes and a decimal hour count, and
        /// any of them may be null.
        /// </summary>
        public int? TotalWholeHoursWeek { get; set; }

        public int? TotalMinutesWeek { get; set; }

        public decimal? TotalHoursWeek { get; set; }

        /// <summary>
        /// These lists are set by the data source and may be null when nothing was supplied, so
        /// check before iterating.
        /// </summary>
        public List<PersonTimesheetDayTotal> TimesheetDayTotals { get; set; }

        public List<PersonTimesheetDetail> TimesheetDetails { get; set; }

        public List<PersonAbsenceByTimesheetDetails> AbsenceDetails { get; set; }

        /// <summary>
        /// Determines whether a new timehseet item can be added to this timesheet
        /// </summary>
        public bool CanAdd { get; set; }

        /// <summary>
        /// Determines whether an existing timesheet item can be edited.
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        /// Determined whether an existing timesheet item can be deleted.
        /// </summary>
        public bool CanDelete { get; set; }

        /// <summary>
        /// A flag carried with the timesheet that callers read; it is set by the data source.
        /// </summary>
        public bool CheckNoAbsences { get; set; }

        public List<TimesheetWorkflowAction> WorkflowActions { get; set; }

        /// <summary>
        /// The name of the person who owns the timesheet
        /// </summary>
        public string FormattedName { get; set; }

    }
}
