/*
 * Describes one absence plan held by a person: its plan type, absence type, date range and time
 * unit, with flags for accrual, TOIL and self-service requests. AccruablePlan and NonAccruablePlan
 * derive from it and add their own balance fields.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
    public class AbsencePlan
    {
        public Guid AbsencePlanGuid { get; set; }

        public Guid AbsencePlanTypeGuid { get; set; }

        public string AbsencePlanTypeName { get; set; }

        public Guid AbsenceTypeGuid { get; set; }

        public string AbsenceTypeName { get; set; }

        public DateTime EndDate { get; set; }

        /// <summary>
        /// IsAccruable is a plain flag, and nothing here ties it to which subclass the object is.
        /// </summary>
        public bool IsAccruable { get; set; }

        public Guid PersonGuid { get; set; }

        public string PersonName { get; set; }

        public bool SelfServiceRequestsEnabled { get; set; }

        public bool SelfServiceToilRequestsEnabled { get; set; }

        public DateTime StartDate { get; set; }

        public TimeUnit TimeUnit { get; set; }

        public bool IsToil { get; set; }

        public decimal? HoursInWorkingDay { get; set; }
    }
}
