using Belbenix.Mobile.DomainObjects.Clocking;
using System.Collections.Generic;

namespace Belbenix.Mobile.WebService.Client.Contracts.Clocking
{
    /// <summary>
    /// Proxy that gets the break types of a locale.
    /// </summary>
    public interface IGetBreakTypesProxy : IProxy<int, List<ClockInClockOutBreakType>>
    {
    }
}
