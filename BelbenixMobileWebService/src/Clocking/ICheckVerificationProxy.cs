using Belbenix.Mobile.WebService;
using System;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that checks a kiosk device verification.
    /// </summary>
    public interface ICheckVerificationProxy : IProxy<Guid, object>
    {
    }
}
