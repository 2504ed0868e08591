/*
 * Names a timesheet, a person and an entry date, along with the activity entry types for that
 * entry.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public class TimesheetActivitiesParameter
    {
        public Guid TimesheetGuid { get; set; }

        public Guid PersonGuid { get; set; }

        public DateTime EntryDate { get; set; }

        public IList<TimesheetActivityEntryType> ActivityEntryTypes { get; set; }

        /// <summary>
        /// InstanceGuid and TaskGuid are nullable, so they can be left unset when there is no
        /// workflow instance or task to name.
        /// </summary>
        public Guid? InstanceGuid { get; set; }

        public Guid? TaskGuid { get; set; }
    }
}
