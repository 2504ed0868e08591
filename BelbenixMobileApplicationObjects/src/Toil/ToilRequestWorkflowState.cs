/*
 * Tracks where a Toil request stands in its workflow. Unlike the absence version, it carries no
 * action set.
 */
using System;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    public sealed class ToilRequestWorkflowState
    {
        public Guid ToilSubjectGuid { get; set; }
        public bool CanCancel { get; set; }
        public Guid InstanceGuid { get; set; }
        public Guid TaskGuid { get; set; }
    }
}
