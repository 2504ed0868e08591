/*
 * Places one Absence on a single calendar Date. That day's own optional start and end times and
 * TimeOfDay markers are held apart from the absence's overall range.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class CalendarEntry
	{
		public Absence Absence { get; set; }

		public DateTime Date { get; set; }

		public DateTime? EndTime { get; set; }

		public TimeOfDay EndTimeOfDay { get; set; }

		public DateTime? StartTime { get; set; }

		public TimeOfDay StartTimeOfDay { get; set; }
	}
}
