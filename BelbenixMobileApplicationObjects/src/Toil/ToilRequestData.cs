/*
 * Carries a Toil request with the choices and flags for its form: reasons, multipliers, days until
 * expiry, time entry, whether a comment is mandatory, pay option, workflow state and working-day
 * hours.
 */
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Toil;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    /// <summary>
    /// Details about a Toil request and its state within a workflow.
    /// </summary>
    public sealed class ToilRequestData
    {
        public DomainObjects.Toil.Toil Toil { get; set; }
        public IList<Message> Messages { get; set; }
        public IList<CodeTableEntry> Reasons { get; set; }
        public IList<MultiplierCodeTableEntry> Multipliers { get; set; }
        /// <summary>
        /// Nullable, so it can carry no day count at all.
        /// </summary>
        public int? DaysUntilExpirary { get; set; }
        public bool StartAndEndTimeEnabled { get; set; }
        public bool IsMandatoryComment { get; set; }
        public bool CanTakeToilAsPay { get; set; }
        public bool EmployeeEnabled { get; set; }
        /// <summary>
        /// Unlike ToilDetailsWorkflowState, this state holds a subject Guid and a cancel flag but
        /// no action set.
        /// </summary>
        public ToilRequestWorkflowState WorkflowState { get; set; }

        /// <summary>
        /// A nullable decimal, so the hours can be absent and are not forced to a whole number.
        /// </summary>
        public decimal? WorkingDayHours { get; set; }
    }
}
