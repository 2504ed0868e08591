using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that starts the signed-in person's break.
    /// </summary>
    public interface IStartBreakSelfProxy : IProxy<ClockInClockOutDetails, GenericResult>
    {
    }
}
