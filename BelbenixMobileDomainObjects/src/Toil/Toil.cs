/*
 * Holds one TOIL record for a person: its plan and type, the worked-from and worked-to dates, and
 * the effective and expiry dates. It also carries a multiplier with its description, status and
 * approver, amounts and remaining balances. It reuses TimeUnit and TimeOfDay from absences and
 * keeps two unit fields, TimeUnit and ToilTimeUnit, which nothing here forces to match.
 */
using Belbenix.Mobile.DomainObjects.Absences;
using System;

namespace Belbenix.Mobile.DomainObjects.Toil
{
    public class Toil
    {
        public Guid PersonAbsenceToilGuid { get; set; }
        public Guid PersonAbsencePlanGuid { get; set; }
        public Guid ToilPlanTypeGuid { get; set; }
        public string ToilPlanTypeName { get; set; }
        public Guid ToilTypeGuid { get; set; }
        public string AbsenceTypeName { get; set; }
        public DateTime WorkedFromDate { get; set; }
        public DateTime WorkedToDate { get; set; }
        public string PersonName { get; set; }
        public TimeUnit TimeUnit { get; set; }
        public TimeUnit ToilTimeUnit { get; set; }
        public DateTime EffectiveDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public Guid? PersonGuid { get; set; }
        public int UpdateCount { get; set; }
        public string ReasonDescription { get; set; }
        public string MultiplierDescription { get; set; }
        public Guid? MultiplierGuid { get; set; }
        public decimal Multiplier { get; set; }
        public string ApproverName { get; set; }
        public ToilStatus? Status { get; set; }
        public string StatusDescription { get; set; }
        public string Notes { get; set; }
        public decimal? Amount { get; set; }
        public decimal? TotalAmount { get; set; }
        public Guid? ReasonCodeGuid { get; set; }
        /// <summary>
        /// TakenAsPay is a 16-bit integer rather than a bool, so values other than 0 and 1 fit.
        /// </summary>
        public Int16 TakenAsPay { get; set; }
        public DateTime? StartTime { get; set; }
        public TimeOfDay StartTimeOfDay { get; set; }
        public DateTime? EndTime { get; set; }
        public TimeOfDay EndTimeOfDay { get; set; }
        /// <summary>
        /// CalculatedRemaining is nullable while ToilRemaining is not, so ToilRemaining reads as
        /// zero when unset.
        /// </summary>
        public decimal? CalculatedRemaining { get; set; }
        public decimal ToilRemaining { get; set; }
    }
}
