/*
 * Pairs a unique code with a device id for verifying a device.
 */
namespace Belbenix.Mobile.ApplicationObjects.Clocking
{
    public class DeviceVerificationParameter
    {
        public string UniqueCode { get; set; }
        public string DeviceId { get; set; }
    }
}
