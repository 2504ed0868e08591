/*
 * Holds an absence's place in a workflow: the action codes open to the user, whether it may be
 * edited, the process name, the instance and task Guids, and whether it is a request or a
 * deletion.
 */
using Belbenix.Mobile.ApplicationObjects.Absences.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    public class AbsenceDetailsWorkflowState
    {
        public AbsenceDetailsWorkflowState()
        {
        }

        /// <summary>
        /// Copies each property. Actions is a reference to a HashSet, so the copy and the source
        /// share one set, and adding or removing a code through either one shows in both.
        /// </summary>
        public AbsenceDetailsWorkflowState(AbsenceDetailsWorkflowState source)
        {
            Actions = source.Actions;
            CanEdit = source.CanEdit;
            InstanceGuid = source.InstanceGuid;
            ProcessName = source.ProcessName;
            TaskGuid = source.TaskGuid;
            WorkflowType = source.WorkflowType;
        }

        public HashSet<string> Actions { get; set; }
        public bool CanEdit { get; set; }
        public Guid InstanceGuid { get; set; }
        public string ProcessName { get; set; }
        public Guid TaskGuid { get; set; }
        /// <summary>
        /// Serialized through the AbsenceWorkflowType converter as "A" or "D".
        /// </summary>
        public AbsenceWorkflowType WorkflowType { get; set; }
    }
}
