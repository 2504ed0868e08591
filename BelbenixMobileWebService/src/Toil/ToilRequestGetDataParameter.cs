using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to get the details for a workflow task in the toil process.
    /// </summary>
    [DataContract]
    public class ToilRequestGetDataParameter
    {
        /// <summary>
        /// Both identifiers are required here, unlike the nullable pair in
        /// ToilDetailsGetDataParameter.
        /// </summary>
        private readonly Guid _instanceGuid;
        private readonly Guid _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilRequestGetDataParameter" /> class.
        /// </summary>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        public ToilRequestGetDataParameter(Guid instanceGuid, Guid taskGuid)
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
