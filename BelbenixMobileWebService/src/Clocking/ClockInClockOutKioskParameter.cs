/*
 * Pairs clock-in or clock-out details with a verification GUID for a kiosk request; both are fixed
 * at construction and exposed read-only, and no data-contract attributes are applied.
 */
using Belbenix.Mobile.DomainObjects.Clocking;
using System;

namespace Belbenix.Mobile.Webservice.Clocking
{
    public class ClockInClockOutKioskParameter
    {
        private readonly ClockInClockOutDetails _clockInClockOutDetails;
        private readonly Guid _verificationGuid;

        public ClockInClockOutKioskParameter(ClockInClockOutDetails clockInClockOutDetails, Guid verificationGuid)
        {
            _clockInClockOutDetails = clockInClockOutDetails;
            _verificationGuid = verificationGuid;
        }

        public ClockInClockOutDetails ClockInClockOutDetails
        {
            get { return _clockInClockOutDetails; }
        }

        public Guid VerificationGuid
        {
            get { return _verificationGuid; }
        }
    }
}
