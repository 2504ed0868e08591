using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that unpins activities from a timesheet.
    /// </summary>
    public interface IUnpinTimesheetActivitiesProxy : IProxy<UnpinTimesheetActivitiesParameter, GenericPayload>
    {
    }
}
