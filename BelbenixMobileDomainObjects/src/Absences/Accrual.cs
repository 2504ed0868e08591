/*
 * Balance figures for one accrual period between StartDate and EndDate, with separate TOIL totals.
 * All amounts are non-nullable decimals, so an unset value reads as zero.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class Accrual
	{
		public DateTime EndDate { get; set; }

		public DateTime StartDate { get; set; }

		public decimal TimeAwarded { get; set; }

		public decimal TimeRemaining { get; set; }

		public decimal ToilRemaining { get; set; }

		public decimal ToilTotal { get; set; }

		public decimal TimeTaken { get; set; }
	}
}
