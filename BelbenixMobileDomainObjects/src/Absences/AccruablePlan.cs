/*
 * An absence plan that also carries one current Accrual balance.
 */
namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class AccruablePlan : AbsencePlan
	{
		public Accrual CurrentAccrual { get; set; }
	}
}
