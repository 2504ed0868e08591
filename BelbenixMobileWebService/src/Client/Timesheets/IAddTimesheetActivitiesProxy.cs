using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that pins activities to a timesheet.
    /// </summary>
    public interface IAddTimesheetActivitiesProxy : IProxy<AddTimesheetActivitiesParameter, GenericPayload>
    {
    }
}
