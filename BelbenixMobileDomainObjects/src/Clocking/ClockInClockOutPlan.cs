/*
 * Holds one person's clock-in plan settings: whether location is captured, whether breaks may be
 * taken, the default break type and the mandatory break rules.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Clocking
{
	public class ClockInClockOutPlan
	{
		public string PersonName { get; set; }

		public Guid PersonGuid { get; set; }

		public Guid? PlanTypeGuid { get; set; }

		public Guid? PersonPlanGuid { get; set; }

		public Guid? ActivityKeyGuid { get; set; }

		public bool CaptureLocation { get; set; }

		public Guid? DefaultBreakGuid { get; set; }

		public bool CanTakeBreaks { get; set; }

		public bool HasMandatoryBreaks { get; set; }

		public int MandatoryBreaksTime { get; set; }
	}
}
