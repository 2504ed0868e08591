/*
 * Carries an absence being requested, together with the flags that shape the request form. These
 * cover which start and end times may be adjusted or entered, whether either date falls on a
 * non-working day, whether a reason or comment is required, and the Toil settings.
 */
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    /// <summary>
    /// Details about an absence request and its state within a workflow.
    /// </summary>
    public sealed class AbsenceRequestData
    {
        public Absence Absence { get; set; }
        public bool CanAdjustEndTime { get; set; }
        public bool CanAdjustStartTime { get; set; }
        public bool EndDateIsNonWorking { get; set; }
        /// <summary>
        /// Messages travel with the data rather than in a separate result object, so the form can
        /// show them alongside the request.
        /// </summary>
        public IList<Message> Messages { get; set; }
        public IList<CodeTableEntry> Reasons { get; set; }
        public bool StartAndEndTimeEnabled { get; set; }
        public bool StartDateIsNonWorking { get; set; }
        public bool TimeEnteredManually { get; set; }
        public bool IsManualPlan { get; set; }
        public bool IsMandatoryReason { get; set; }
        public bool IsMandatoryComment { get; set; }
        public bool IsUsingToil { get; set; }
        public bool EmployeeCanIgnoreToil { get; set; }
        public bool EmployeeEnabled { get; set; }
        /// <summary>
        /// Unlike AbsenceDetailsWorkflowState, this state has a subject Guid and a cancel flag and
        /// no workflow type.
        /// </summary>
        public AbsenceRequestWorkflowState WorkflowState { get; set; }
    }
}
