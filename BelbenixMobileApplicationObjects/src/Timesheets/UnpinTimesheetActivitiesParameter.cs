/*
 * Lists the activity entry types to unpin from a timesheet, with optional workflow instance and
 * task Guids.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public class UnpinTimesheetActivitiesParameter
    {
        public Guid TimesheetGuid { get; set; }

        /// <summary>
        /// As a dictionary it allows each string key only once. Its meaning is set by whoever fills
        /// it.
        /// </summary>
        public IDictionary<string, TimesheetActivityEntryType> ActivityEntryTypes { get; set; }

        public Guid? InstanceGuid { get; set; }

        public Guid? TaskGuid { get; set; }
    }
}
