/*
 * Records one break within a clock-in session, linked by ClockInOutDetailGuid. It holds raw start
 * and end values, a second Mod-prefixed set, UTC times, and device, IP and geolocation strings for
 * each end. Every property is nullable or a string, so a break with a start and no end can still
 * be held.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Clocking
{
	public class ClockInClockOutBreak
	{
		public Guid? ClockInOutBreakGuid { get; set; }
		public Guid? ClockInOutDetailGuid { get; set; }
		public Guid? PersonGuid { get; set; }
		public DateTime? BreakStartTime { get; set; }
		public DateTime? BreakEndTime { get; set; }

		public DateTime? BreakStartDate { get; set; }
		public DateTime? BreakEndDate { get; set; }

		public string BreakStartTimeZone { get; set; }
		public string BreakEndTimeZone { get; set; }

		public Guid? BreakTypeGuid { get; set; }

		/// <summary>
		/// The Mod fields mirror the unprefixed date, time and zone fields, and nothing here keeps
		/// the two sets in step.
		/// </summary>
		public DateTime? ModBreakStartTime { get; set; }
		public DateTime? ModBreakEndTime { get; set; }

		public DateTime? ModBreakStartDate { get; set; }
		public DateTime? ModBreakEndDate { get; set; }

		public string ModBreakStartTimeZone { get; set; }
		public string ModBreakEndTimeZone { get; set; }


		public DateTime? StartBreakUTCDateTime { get; set; }
		public DateTime? EndBreakUTCDateTime { get; set; }

		public string SelfServiceDeviceStartBreakName { get; set; }
		public string SelfServiceDeviceEndBreakName { get; set; }

		public string StartBreakIPAddress { get; set; }
		public string EndBreakIPAddress { get; set; }

		public string StartBreakGeolocation { get; set; }
		public string EndBreakGeolocation { get; set; }
	}
}
