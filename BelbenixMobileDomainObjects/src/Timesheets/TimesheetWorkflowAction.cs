/*
 * One workflow action a timesheet offers, with an identifier, a name and an integer Rank.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class TimesheetWorkflowAction
    {
        public Guid ActionId { get; set; }

        public string ActionName { get; set; }

        public int Rank { get; set; }
    }
}
