using Belbenix.Mobile.ApplicationObjects.Clocking;
using Belbenix.Mobile.WebService;
using System;

namespace Belbenix.Mobile.Webservice.Client.Clocking
{
    /// <summary>
    /// Proxy that verifies a kiosk device.
    /// </summary>
    public interface IDeviceVerificationProxy : IProxy<DeviceVerificationParameter, Guid>
    {
    }
}
