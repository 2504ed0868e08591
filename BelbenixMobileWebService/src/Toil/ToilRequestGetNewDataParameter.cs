using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to get the details for a new toil event.
    /// </summary>
    [DataContract]
    public class ToilRequestGetNewDataParameter
    {
        /// <summary>
        /// Nullable so a new toil event can be requested with or without a workflow context; either
        /// may be null independently.
        /// </summary>
        private readonly Guid? _instanceGuid;
        private readonly Guid? _taskGuid;
        private readonly Guid _toilPlanGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilRequestGetNewDataParameter" /> class.
        /// </summary>
        /// <param name="toilPlanGuid">The toil plan unique identifier</param>
        /// <param name="instanceGuid">The instance unique identifier</param>
        /// <param name="taskGuid">The task unique identifier</param>
        public ToilRequestGetNewDataParameter(Guid toilPlanGuid, Guid? instanceGuid, Guid? taskGuid)
        {
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _toilPlanGuid = toilPlanGuid;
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
        ///     Gets the toil plan GUID.
        /// </summary>
        /// <value>The toil plan GUID.</value>
        [DataMember]
        public Guid ToilPlanGuid
        {
            get { return _toilPlanGuid; }
        }
    }
}
