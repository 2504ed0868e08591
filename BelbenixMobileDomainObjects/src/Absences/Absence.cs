/*
 * Holds one absence request for a person as a flat set of properties with no behaviour. It records
 * the plan and type it belongs to and a date range with optional clock times and a TimeOfDay
 * marker at each end. It also carries accrual balances for a first and a last accrual year, a
 * status and TOIL usage.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
    public class Absence
    {
        public Guid AbsenceGuid { get; set; }

        public Guid AbsencePlanGuid { get; set; }

        public Guid AbsencePlanTypeGuid { get; set; }

        public string AbsencePlanTypeName { get; set; }

        public Guid AbsenceTypeGuid { get; set; }

        public string AbsenceTypeName { get; set; }

        public string ApproverName { get; set; }

        public DateTime EndDate { get; set; }

        /// <summary>
        /// EndTime and StartTime are nullable while the dates are not, so an absence can hold dates
        /// with no clock times and mark each end only by its TimeOfDay.
        /// </summary>
        public DateTime? EndTime { get; set; }

        public TimeOfDay EndTimeOfDay { get; set; }

        /// <summary>
        /// The FirstAccrual and LastAccrual pairs are nullable and set independently, and nothing
        /// here keeps a year and its remaining time both set or both null.
        /// </summary>
        public decimal? FirstAccrualTimeRemaining { get; set; }

        public short? FirstAccrualYear { get; set; }

        public bool HoursDiffer { get; set; }

        public bool IsCalendarAbsence { get; set; }

        public decimal? LastAccrualTimeRemaining { get; set; }

        public short? LastAccrualYear { get; set; }

        public string Notes { get; set; }

        public Guid PersonGuid { get; set; }

        public string PersonName { get; set; }

        public string ReasonDescription { get; set; }

        public Guid? ReasonGuid { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime? StartTime { get; set; }

        public TimeOfDay StartTimeOfDay { get; set; }

        public AbsenceStatus? Status { get; set; }

        public string StatusDescription { get; set; }

        public decimal? TimeTaken { get; set; }

        public TimeUnit TimeUnit { get; set; }

        /// <summary>
        /// Counter which is updated every time this absence is updated.
        /// </summary>
        public int UpdateCount { get; set; }

        public DateTime? AMStartTime { get; set; }

        public DateTime? AMEndTime { get; set; }

        public DateTime? PMStartTime { get; set; }

        public DateTime? PMEndTime { get; set; }

        /// <summary>
        /// IgnoreToil is a 16-bit integer, unlike the bool UsesToil, so it is not limited to 0 and
        /// 1.
        /// </summary>
        public Int16 IgnoreToil { get; set; }

        public decimal? TotalToilUsed { get; set; }

        public bool UsesToil { get; set; }
    }
}
