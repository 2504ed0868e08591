using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Clocking
{
    /// <summary>
    /// Proxy that ends a person's break at a kiosk.
    /// </summary>
    public interface IEndBreakKioskProxy : IProxy<ClockInClockOutKioskParameter, GenericResult>
    {
    }
}
