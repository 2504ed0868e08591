/*
 * Adds an optional timesheet Guid to the instance and task Guids inherited from
 * WorkflowTaskParameter.
 */
using System;
using Belbenix.Mobile.ApplicationObjects.Workflow;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public class WorkflowTimesheetTotalsParameter : WorkflowTaskParameter
    {
        public Guid? TimesheetGuid { get; set; }
    }
}
