using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to get the details for an existing toil event.
    /// </summary>
    [DataContract]
    public class ToilDetailsGetDataParameter
    {
        /// <summary>
        /// Both stay null when the single argument constructor is used, meaning the request is not
        /// tied to a workflow task.
        /// </summary>
        private readonly Guid? _instanceGuid;
        private readonly Guid? _taskGuid;
        private readonly Guid _toilGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilDetailsGetDataParameter" /> class.
        /// </summary>
        /// <param name="toilGuid">The toil GUID.</param>
        public ToilDetailsGetDataParameter(Guid toilGuid)
        {
            _toilGuid = toilGuid;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilDetailsGetDataParameter" /> class.
        /// </summary>
        /// <param name="toilGuid">The toil GUID.</param>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        public ToilDetailsGetDataParameter(Guid toilGuid, Guid instanceGuid, Guid taskGuid)
        {
            // This overload always sets both workflow identifiers together, so one of them is
            // never set without the other.
            _toilGuid = toilGuid;
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
        }

        /// <summary>
        ///     Gets the instance GUID.
        /// </summary>
        /// <value>The instance GUID.</value>
        [DataMember]
        public Guid? InstanceGuid
        {
            get { return _instanceGuid; }
        }

        /// <summary>
        ///     Gets the task GUID.
        /// </summary>
        /// <value>The task GUID.</value>
        [DataMember]
        public Guid? TaskGuid
        {
            get { return _taskGuid; }
        }

        /// <summary>
        ///     Gets the toil GUID.
        /// </summary>
        [DataMember]
        public Guid ToilGuid
        {
            get { return _toilGuid; }
        }
    }
}
