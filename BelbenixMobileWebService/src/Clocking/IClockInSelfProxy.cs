using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that clocks the signed-in person in.
    /// </summary>
    public interface IClockInSelfProxy : IProxy<ClockInClockOutDetails, GenericResult>
    {
    }
}
