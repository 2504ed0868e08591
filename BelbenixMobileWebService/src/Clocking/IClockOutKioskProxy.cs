using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Clocking
{
    /// <summary>
    /// Proxy that clocks a person out at a kiosk.
    /// </summary>
    public interface IClockOutKioskProxy : IProxy<ClockInClockOutKioskParameter, GenericResult>
    {
    }
}
