/*
 * A person's timesheet plan with a list of brief timesheets. HasMoreTimesheets says whether more
 * exist than the list holds.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetPlan
    {
        public Guid PersonPlanGuid { get; set; }

        public string Name { get; set; }

        public List<PersonTimesheetLite> Timesheets { get; set; }

        public bool HasMoreTimesheets { get; set; }

        public Guid PlanTypeGuid { get; set; }

        /// <summary>
        /// TimesheetType is a bare int whose values are not defined here.
        /// </summary>
        public int TimesheetType { get; set; }

        public bool SplitAtMonthEnd { get; set; }
    }
}
