/*
 * Identifies a workflow instance and, optionally, one task within it.
 */
using System;

namespace Belbenix.Mobile.ApplicationObjects.Workflow
{
    public class WorkflowTaskParameter
    {
        public Guid InstanceGuid { get; set; }
        public Guid? TaskGuid { get; set; }
    }
}
