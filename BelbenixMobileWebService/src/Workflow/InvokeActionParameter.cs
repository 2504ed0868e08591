using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Workflow
{
    /// <summary>
    /// Provides the parameters for a request to invoke an action on a workflow task.
    /// </summary>
    [DataContract]
    public class InvokeActionParameter
    {
        /// <summary>
        /// Held by reference; a null dictionary is accepted and passed on as is.
        /// </summary>
        private readonly IDictionary<string, string> _promptResponses;
        private readonly Guid _actionGuid;
        private readonly Guid _instanceGuid;
        private readonly Guid _taskGuid;

        /// <summary>
        /// Initializes a new instance of the <see cref="InvokeActionParameter"/> class.
        /// </summary>
        /// <param name="instanceGuid">The GUID for the workflow instance that the task is part of.</param>
        /// <param name="taskGuid">The GUID for the workflow task to invoke an action on.</param>
        /// <param name="actionGuid">The GUID or the action to invoke.</param>
        /// <param name="promptResponses">The prompt respoonses, where the key is the name of the prompt and the value is the response for the specified prompt.</param>
        public InvokeActionParameter(Guid instanceGuid, Guid taskGuid, Guid actionGuid, IDictionary<string, string> promptResponses)
        {
            // All four values are fixed here because the data members are get-only and have no
            // setters.
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _actionGuid = actionGuid;
            _promptResponses = promptResponses;
        }

        /// <summary>
        /// Gets the action GUID.
        /// </summary>
        /// <value>The GUID For the action to invoke.</value>
        [DataMember]
        public Guid ActionGuid
        {
            get { return _actionGuid; }
        }

        /// <summary>
        /// Gets the workflow instance GUID.
        /// </summary>
        /// <value>The GUID for the workflow instance that the task belongs to.</value>
        [DataMember]
        public Guid InstanceGuid
        {
            get { return _instanceGuid; }
        }

        /// <summary>
        /// The prompt responses.
        /// </summary>
        /// <value>The prompt responses, where the key is the name of the prompt and the value is the response for the specified prompt.</value>
        [DataMember]
        public IDictionary<string, string> PromptResponses
        {
            get { return _promptResponses; }
        }

        /// <summary>
        /// Gets the workflow task GUID.
        /// </summary>
        /// <value>The workflow task GUID.</value>
        [DataMember]
        public Guid TaskGuid
        {
            get { return _taskGuid; }
        }
    }
}
