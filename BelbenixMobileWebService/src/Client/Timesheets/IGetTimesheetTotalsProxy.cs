using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;
using System;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    /// <summary>
    /// Proxy that gets a timesheet's totals.
    /// </summary>
    public interface IGetTimesheetTotalsProxy : IProxy<Guid, PersonTimesheetTotals>
    {
    }
}
