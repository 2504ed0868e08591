/*
 * Holds one clock-in and clock-out session for a person and plan. It records local and
 * Mod-prefixed times, UTC copies of the Mod times, the time zone, device and IP for each end, and
 * the session's breaks. The breaks list is not created here, so it is null until set.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Clocking
{
	public class ClockInClockOutDetails
	{
		public Guid? ActivityKeyGuid { get; set; }

		public DateTime? ClockInDateTime { get; set; }

		public DateTime? ModClockInDateTime { get; set; }

		public DateTime? ClockOutDateTime { get; set; }

		public DateTime? ModClockOutDateTime { get; set; }

		public Guid? ClockInOutDetailGuid { get; set; }

		public string GeoLocation { get; set; }

		public string InsertUser { get; set; }

		public Guid? InsertUserGuid { get; set; }

		public Guid? PersonGuid { get; set; }

		public Guid? PersonPlanGuid { get; set; }

		public Guid? PlanTypeGuid { get; set; }

		public string TimeZone { get; set; }

		public string ClockInIPAddress { get; set; }

		public string ClockOutIPAddress { get; set; }

		public string SelfServiceDeviceClockInName { get; set; }

		public string SelfServiceDeviceClockOutName { get; set; }

		public DateTime? ModClockInUTCDateTime { get; set; }

		public DateTime? ModClockOutUTCDateTime { get; set; }

		/// <summary>
		/// OptOutOfMandatoryBreak is an int rather than a bool, so it is not limited to 0 and 1.
		/// </summary>
		public int OptOutOfMandatoryBreak { get; set; }

		public List<ClockInClockOutBreak> ClockInOutBreaksDetails { get; set; }
	}
}
