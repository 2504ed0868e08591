/*
 * Gives a break type's identifier together with its description for one LocaleID.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Clocking
{
	public class ClockInClockOutBreakType
	{
		public Guid? ClockInOutBreakTypeGuid { get; set; }

		public int LocaleID { get; set; }

		public string CodeDescription { get; set; }

	}
}
