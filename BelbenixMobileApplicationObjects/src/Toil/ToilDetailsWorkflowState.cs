/*
 * Holds a Toil item's place in a workflow: the action codes open to the user, whether it may be
 * edited, the process name, the instance and task Guids, and whether it is a request or a
 * deletion.
 */
using System;
using System.Collections.Generic;

using Belbenix.Mobile.ApplicationObjects.Toil.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    public class ToilDetailsWorkflowState
    {
        public ToilDetailsWorkflowState()
        {
        }

        /// <summary>
        /// Copies each property. Actions is a reference to a HashSet, so the copy and the source
        /// share one set, and edits through either show in both.
        /// </summary>
        public ToilDetailsWorkflowState(ToilDetailsWorkflowState source)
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
        /// Serialized through JsonToilWorkflowTypeConverter as "A" or "D".
        /// </summary>
        public ToilWorkflowType WorkflowType { get; set; }
    }
}
