using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that adds a timesheet.
    /// </summary>
    public interface IAddTimesheetProxy : IProxy<AddTimesheetParameter, AddTimesheetPayload>
    {
    }
}
