/*
 * A brief view of one timesheet in a plan: its date span, status text and optional workflow
 * instance.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetLite
    {
        public Guid PersonTimesheetGuid { get; set; }

        public Guid PersonPlanGuid { get; set; }
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
        
        public string TimesheetStatus { get; set; }
        
        public Guid? WorkflowInstanceGuid { get; set; }
    }
}
