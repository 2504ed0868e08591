using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Clocking
{
    /// <summary>
    /// Proxy that clocks a person in at a kiosk.
    /// </summary>
    public interface IClockInKioskProxy : IProxy<ClockInClockOutKioskParameter, GenericResult>
    {
    }
}
