// Stand-in for the Belbenix web service: self-service clocking and the kiosk.
using System;
using System.Collections.Generic;
using System.Linq;
using Belbenix.Mobile.ApplicationObjects;
using DeviceVerificationParameter = Belbenix.Mobile.ApplicationObjects.Clocking.DeviceVerificationParameter;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Clocking;

namespace Belbenix.WebService.StandIn
{
    public sealed partial class StandIn
    {
        /// <summary>
        /// Each person's open clock record, with its breaks.
        /// </summary>
        private readonly Dictionary<Guid, ClockInClockOutDetails> _openRecords = new();
        private readonly HashSet<Guid> _verifications = new();

        private void MapClocking()
        {
            On("POST", "Clocking/ClockInSelf", (c, a) => ClockIn(c.Person, c.Read<ClockInClockOutDetails>()));
            On("POST", "Clocking/StartBreakSelf", (c, a) => StartBreak(c.Person, c.Read<ClockInClockOutDetails>()));
            On("POST", "Clocking/EndBreakSelf", (c, a) => EndBreak(c.Person, c.Read<ClockInClockOutDetails>()));
            On("POST", "Clocking/ClockOutSelf", (c, a) => ClockOut(c.Person, c.Read<ClockInClockOutDetails>()));
            On("GET", "Clocking/CurrentClockInCheck/*", (c, a) => _openRecords.GetValueOrDefault(PersonOf(ParseGuid(a[0])).Guid));
            On("GET", "Clocking/ClockingGetBreakTypes/*", (c, a) => _seed.BreakTypes.Where(t => t.LocaleID == int.Parse(a[0])).ToList());
            On("POST", "Clocking/GetPersonPlanWithoutVerification/*", (c, a) => PlanOf(PersonOf(ParseGuid(a[0]))));
            On("POST", "Clocking/Verification", (c, a) => Verify(c.Read<DeviceVerificationParameter>()));
            On("GET", "Clocking/CheckVerification/*", (c, a) => Verified(ParseGuid(a[0])));
            On("POST", "Clocking/GetPersonPlan/*", (c, a) => KioskPlan(Verified(ParseGuid(a[0])), c.Read<GetPersonPlanParameter>()));
            On("POST", "Clocking/InsertNewClockRecord/*", (c, a) => Kiosk(c, a[0], ClockIn));
            On("POST", "Clocking/InsertNewBreakRecord/*", (c, a) => Kiosk(c, a[0], StartBreak));
            On("POST", "Clocking/UpdateBreakStatus/*", (c, a) => Kiosk(c, a[0], EndBreak));
            On("POST", "Clocking/UpdateClockStatus/*", (c, a) => Kiosk(c, a[0], ClockOut));
        }

        private static ClockInClockOutPlan PlanOf(SeedPerson person)
        {
            if (person.ClockingPlan == null)
                throw new Fault(404, "not_found", string.Format("{0} has no clocking plan", person.Person.FormattedName));
            var plan = Copy<ClockInClockOutPlan>(person.ClockingPlan);
            plan.PersonGuid = person.Guid;
            plan.PersonName = person.Person.FormattedName;
            return plan;
        }

        private object ClockIn(SeedPerson person, ClockInClockOutDetails details)
        {
            var plan = PlanOf(person);
            if (_openRecords.ContainsKey(person.Guid))
                return new GenericResult(false, Messages("You are clocked in already"));
            details.ClockInOutDetailGuid = Guid.NewGuid();
            details.PersonGuid = person.Guid;
            details.PersonPlanGuid = plan.PersonPlanGuid;
            details.PlanTypeGuid = plan.PlanTypeGuid;
            details.ClockInDateTime = details.ClockInDateTime ?? DateTime.UtcNow;
            details.ClockOutDateTime = null;
            details.ClockInOutBreaksDetails = new List<ClockInClockOutBreak>();
            _openRecords[person.Guid] = details;
            return new GenericResult(true, null);
        }

        /// <summary>
        /// The sent details' first break, if any, gives the break's type and start time.
        /// </summary>
        private object StartBreak(SeedPerson person, ClockInClockOutDetails details)
        {
            ClockInClockOutDetails record;
            if (!_openRecords.TryGetValue(person.Guid, out record))
                return new GenericResult(false, Messages("You are not clocked in"));
            if (record.ClockInOutBreaksDetails.Any(b => b.BreakEndTime == null))
                return new GenericResult(false, Messages("You are on a break already"));
            var sent = details.ClockInOutBreaksDetails?.FirstOrDefault() ?? new ClockInClockOutBreak();
            sent.ClockInOutBreakGuid = Guid.NewGuid();
            sent.ClockInOutDetailGuid = record.ClockInOutDetailGuid;
            sent.PersonGuid = person.Guid;
            sent.BreakTypeGuid = sent.BreakTypeGuid ?? person.ClockingPlan.DefaultBreakGuid;
            sent.BreakStartTime = sent.BreakStartTime ?? DateTime.UtcNow;
            sent.BreakEndTime = null;
            record.ClockInOutBreaksDetails.Add(sent);
            return new GenericResult(true, null);
        }

        private object EndBreak(SeedPerson person, ClockInClockOutDetails details)
        {
            ClockInClockOutDetails record;
            var open = _openRecords.TryGetValue(person.Guid, out record) ? record.ClockInOutBreaksDetails.FirstOrDefault(b => b.BreakEndTime == null) : null;
            if (open == null)
                return new GenericResult(false, Messages("You have not started a break"));
            open.BreakEndTime = details.ClockInOutBreaksDetails?.FirstOrDefault()?.BreakEndTime ?? DateTime.UtcNow;
            return new GenericResult(true, null);
        }

        private object ClockOut(SeedPerson person, ClockInClockOutDetails details)
        {
            ClockInClockOutDetails record;
            if (!_openRecords.TryGetValue(person.Guid, out record))
                return new GenericResult(false, Messages("You are not clocked in"));
            record.ClockOutDateTime = details.ClockOutDateTime ?? DateTime.UtcNow;
            _openRecords.Remove(person.Guid);
            return new GenericResult(true, null);
        }

        #region Kiosk

        private object Verify(DeviceVerificationParameter parameter)
        {
            if (parameter.UniqueCode != _seed.Tenant.KioskCode)
                throw new Fault(403, "invalid_code", "The code is not the tenant's kiosk code");
            var verificationGuid = Guid.NewGuid();
            _verifications.Add(verificationGuid);
            return verificationGuid;
        }

        private Guid Verified(Guid verificationGuid)
        {
            if (!_verifications.Contains(verificationGuid))
                throw new Fault(403, "unknown_verification", string.Format("The device verification {0} is unknown", verificationGuid));
            return verificationGuid;
        }

        private object KioskPlan(Guid verificationGuid, GetPersonPlanParameter parameter)
        {
            var person = _seed.People.FirstOrDefault(p => p.PersonCode == parameter.PersonCode);
            if (person == null)
                throw new Fault(404, "not_found", string.Format("No person has the code '{0}'", parameter.PersonCode));
            return PlanOf(person);
        }

        /// <summary>
        /// A kiosk step for the person that the details name, at a verified device only.
        /// </summary>
        private object Kiosk(Call call, string verification, Func<SeedPerson, ClockInClockOutDetails, object> step)
        {
            Verified(ParseGuid(verification));
            var details = call.Read<ClockInClockOutDetails>();
            if (details.PersonGuid == null)
                throw new Fault(400, "invalid_request", "The details name no person");
            return step(PersonOf(details.PersonGuid.Value), details);
        }

        #endregion
    }
}
