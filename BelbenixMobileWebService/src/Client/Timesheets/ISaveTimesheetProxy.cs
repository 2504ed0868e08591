using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that saves a timesheet.
    /// </summary>
    public interface ISaveTimesheetProxy : IProxy<SaveTimesheetParameter, SavePersonTimesheetPayload>
    {
    }
}
