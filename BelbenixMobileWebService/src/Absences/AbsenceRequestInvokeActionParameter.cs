using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to invoke an action in the processing of a workflow task for an absence event.
    /// </summary>
    [DataContract]
    public class AbsenceRequestInvokeActionParameter
    {
        /// <summary>
        /// Prompt responses are held by reference and may be null.
        /// </summary>
        private readonly string _actionCode;
        private readonly Guid _instanceGuid;
        private readonly IDictionary<string, string> _promptResponses;
        private readonly Guid _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceRequestInvokeActionParameter" /> class.
        /// </summary>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        /// <param name="actionCode">The action code.</param>
        /// <param name="promptResponses">The prompt responses.</param>
        public AbsenceRequestInvokeActionParameter(Guid instanceGuid, Guid taskGuid, string actionCode, IDictionary<string, string> promptResponses)
        {
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _actionCode = actionCode;
            _promptResponses = promptResponses;
        }

        /// <summary>
        ///     Gets the action code.
        /// </summary>
        /// <value>The action code.</value>
        [DataMember]
        public string ActionCode
        {
            get { return _actionCode; }
        }

        /// <summary>
        ///     Gets the instance GUID.
        /// </summary>
        /// <value>The instance GUID.</value>
        [DataMember]
        public Guid InstanceGuid
        {
            get { return _instanceGuid; }
        }

        /// <summary>
        ///     Gets the prompt responses.
        /// </summary>
        /// <value>The prompt responses.</value>
        [DataMember]
        public IDictionary<string, string> PromptResponses
        {
            get { return _promptResponses; }
        }

        /// <summary>
        ///     Gets the task GUID.
        /// </summary>
        /// <value>The task GUID.</value>
        [DataMember]
        public Guid TaskGuid
        {
            get { return _taskGuid; }
        }
    }
}
