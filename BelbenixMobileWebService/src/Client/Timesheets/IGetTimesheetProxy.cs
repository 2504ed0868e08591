using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that gets a timesheet.
    /// </summary>
    public interface IGetTimesheetProxy : IProxy<PersonTimesheetParameter, PersonTimesheet>
    {
    }
}
