/*
 * Records where an absence request stands in its workflow: its subject, instance and task Guids,
 * whether it can be cancelled, and the action codes available.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    public sealed class AbsenceRequestWorkflowState
    {
        public Guid AbsenceSubjectGuid { get; set; }
        public bool CanCancel { get; set; }
        public Guid InstanceGuid { get; set; }
        public Guid TaskGuid { get; set; }
        public HashSet<string> Actions { get; set; }
    }
}
