/*
 * An absence plan that reports total time taken and the number of episodes over a calendar or
 * rolling year period, in place of an Accrual.
 */
namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class NonAccruablePlan : AbsencePlan
	{
		public decimal TimeTaken { get; set; }

		public TimeTakenPeriod TimeTakenPeriod { get; set; }

		public string TimeTakenPeriodDescription { get; set; }

		public int TotalEpisodes { get; set; }
	}
}
