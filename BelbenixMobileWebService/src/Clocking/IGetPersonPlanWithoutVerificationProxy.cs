using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService;
using System;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that gets a person's clocking plan without kiosk verification.
    /// </summary>
    public interface IGetPersonPlanWithoutVerificationProxy : IProxy<Guid, ClockInClockOutPlan>
    {
    }
}
