/*
 * Returns the timesheet activity entry types available, plus a flag for showing recent ones.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public sealed class GetTimesheetActivitiesPayload
    {
        public IList<TimesheetActivityEntryType> ActivityEntryTypes { get; set; }

        public bool ShowRecent { get; set; }
    }
}
