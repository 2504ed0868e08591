using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that gets the totals of a workflow's timesheet.
    /// </summary>
    public interface IGetWorkflowTimesheetTotalsProxy : IProxy<WorkflowTimesheetTotalsParameter, PersonTimesheetTotals>
    {
    }
}
