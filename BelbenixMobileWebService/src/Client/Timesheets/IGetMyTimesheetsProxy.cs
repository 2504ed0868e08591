using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;
using System.Collections.Generic;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that gets the signed-in person's timesheet plans.
    /// </summary>
    public interface IGetMyTimesheetsProxy : IProxy<object, IList<PersonTimesheetPlan>>
    {
    }
}
