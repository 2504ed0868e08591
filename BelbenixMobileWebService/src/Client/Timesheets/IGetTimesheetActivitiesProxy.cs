using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that gets a timesheet's activities.
    /// </summary>
    public interface IGetTimesheetActivitiesProxy : IProxy<PersonTimesheetActivitiesParameter, GetTimesheetActivitiesPayload>
    {
    }
}
