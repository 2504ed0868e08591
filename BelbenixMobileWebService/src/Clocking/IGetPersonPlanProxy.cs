using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Clocking;

namespace Belbenix.Mobile.WebService.Client.Contracts.Clocking
{
    /// <summary>
    /// Proxy that gets the clocking plan of a person found by code at a verified kiosk.
    /// </summary>
    public interface IGetPersonPlanProxy : IProxy<GetPersonPlanParameter, ClockInClockOutPlan>
    {
    }
}
