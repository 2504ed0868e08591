using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Clocking
{
    /// <summary>
    /// Proxy that starts a person's break at a kiosk.
    /// </summary>
    public interface IStartBreakKioskProxy : IProxy<ClockInClockOutKioskParameter, GenericResult>
    {
    }
}
