using Belbenix.Mobile.DomainObjects.Toil;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    /// <summary>
    /// Details about a Toil request and its state within a workflow, if it is in a workflow.
    /// </summary>
    public sealed class ToilDetailsData
    {
        /// <summary>
        /// WorkflowState is null when the request is not in a workflow.
        /// </summary>
        public DomainObjects.Toil.Toil Toil { get; set; }

        public bool CanRequestDeletion { get; set; }

        public ToilDetailsWorkflowState WorkflowState { get; set; }

        public Guid? AbsencePlanGuid { get; set; }

        /// <summary>
        /// Nullable; null when no working day length applies.
        /// </summary>
        public decimal? WorkingDayHours { get; set; }

        public bool CanTakeAsPay { get; set; }

        public bool EmployeeEnabled { get; set; }
    }
}
