using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to save toilDates changes after interacting with a toil page.
    /// </summary>
    [DataContract]
    public class ToilRequestSaveParameter
    {
        /// <summary>
        /// The fully qualified type name is used because Toil is also the last part of this
        /// namespace.
        /// </summary>
        private readonly Belbenix.Mobile.DomainObjects.Toil.Toil _toil;
        private readonly Guid _instanceGuid;
        private readonly IDictionary<string, string> _promptResponses;
        private readonly Guid _subjectGuid;
        private readonly Guid _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilRequestSaveParameter" /> class.
        /// </summary>
        /// <param name="toil">The toil.</param>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        /// <param name="subjectGuid">The subject GUID.</param>
        /// <param name="promptResponses">The prompt responses.</param>
        public ToilRequestSaveParameter(Belbenix.Mobile.DomainObjects.Toil.Toil toil, Guid instanceGuid, Guid taskGuid, Guid subjectGuid,
                                        IDictionary<string, string> promptResponses)
        {
            // The toil object and the prompt dictionary are stored by reference; later changes by
            // the caller are visible through the getters.
            _toil = toil;
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _subjectGuid = subjectGuid;
            _promptResponses = promptResponses;
        }

        /// <summary>
        ///     Gets the Toil.
        /// </summary>
        /// <value>The Toil.</value>
        [DataMember]
        public Belbenix.Mobile.DomainObjects.Toil.Toil toil
        {
            get { return _toil; }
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
        ///     Gets the subject GUID.
        /// </summary>
        /// <value>The subject GUID.</value>
        [DataMember]
        public Guid SubjectGuid
        {
            get { return _subjectGuid; }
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
