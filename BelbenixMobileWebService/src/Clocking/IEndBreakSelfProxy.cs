using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that ends the signed-in person's break.
    /// </summary>
    public interface IEndBreakSelfProxy : IProxy<ClockInClockOutDetails, GenericResult>
    {
    }
}
