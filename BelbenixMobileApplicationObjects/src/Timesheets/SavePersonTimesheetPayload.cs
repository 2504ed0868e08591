/*
 * Returns the outcome of saving a person's timesheet: the person timesheet, a success flag and any
 * messages.
 */
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Timesheets;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public sealed class SavePersonTimesheetPayload
    {
        public PersonTimesheet PersonTimesheet { get; set; }

        public IList<Message> Messages { get; set; }

        public bool Success { get; set; }
    }
}
