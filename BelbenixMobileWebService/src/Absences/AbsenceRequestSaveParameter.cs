using Belbenix.Mobile.DomainObjects.Absences;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to save absence changes after interacting with a section page.
    /// </summary>
    [DataContract]
    public class AbsenceRequestSaveParameter
    {
        /// <summary>
        /// The absence and the prompt dictionary are stored by reference, not copied.
        /// </summary>
        private readonly Absence _absence;
        private readonly Guid _instanceGuid;
        private readonly IDictionary<string, string> _promptResponses;
        private readonly Guid _subjectGuid;
        private readonly Guid _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceRequestSaveParameter" /> class.
        /// </summary>
        /// <param name="absence">The absence.</param>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        /// <param name="subjectGuid">The subject GUID.</param>
        /// <param name="promptResponses">The prompt responses.</param>
        public AbsenceRequestSaveParameter(Absence absence, Guid instanceGuid, Guid taskGuid, Guid subjectGuid,
                                        IDictionary<string, string> promptResponses)
        {
            _absence = absence;
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _subjectGuid = subjectGuid;
            _promptResponses = promptResponses;
        }

        /// <summary>
        ///     Gets the Absence.
        /// </summary>
        /// <value>The Absence.</value>
        [DataMember]
        public Absence Absence
        {
            get { return _absence; }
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
