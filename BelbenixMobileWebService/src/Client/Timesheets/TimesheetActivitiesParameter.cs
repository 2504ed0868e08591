/*
 * Mutable counterpart of AddTimesheetActivitiesParameter without the duration flag: every field is
 * a settable property, and the activity list and optional GUIDs start out null.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    public class TimesheetActivitiesParameter
    {
        public Guid TimesheetGuid { get; set; }

        public Guid PersonGuid { get; set; }

        public DateTime EntryDate { get; set; }

        public IList<TimesheetActivityEntryType> ActivityEntryTypes { get; set; }

        public Guid? InstanceGuid { get; set; }

        public Guid? TaskGuid { get; set; }
    }
}
