using Belbenix.Mobile.DomainObjects.Absences;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    /// <summary>
    /// Details about an absence request and its state within a workflow, if it is in a workflow.
    /// </summary>
    public sealed class AbsenceDetailsData
    {
        /// <summary>
        /// WorkflowState is null when the absence is not in a workflow.
        /// </summary>
        public Absence Absence { get; set; }

        public bool CanRequestDeletion { get; set; }

        public AbsenceDetailsWorkflowState WorkflowState { get; set; }

        public Guid? AbsencePlanGuid { get; set; }

        public bool EmployeeCanIgnoreToil { get; set; }
    }
}
