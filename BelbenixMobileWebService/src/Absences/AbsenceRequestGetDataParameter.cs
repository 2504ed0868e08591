using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to get the details for a workflow task in the absence process.
    /// </summary>
    [DataContract]
    public class AbsenceRequestGetDataParameter
    {
        /// <summary>
        /// Both identifiers are required for a workflow task lookup.
        /// </summary>
        private readonly Guid _instanceGuid;
        private readonly Guid _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceRequestGetDataParameter" /> class.
        /// </summary>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        public AbsenceRequestGetDataParameter(Guid instanceGuid, Guid taskGuid)
        {
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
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
