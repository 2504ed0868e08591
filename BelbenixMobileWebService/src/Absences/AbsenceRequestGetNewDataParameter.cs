using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to get the details for a new absence event.
    /// </summary>
    [DataContract]
    public class AbsenceRequestGetNewDataParameter
    {
        /// <summary>
        /// The instance and task GUIDs may each be null, meaning the request has no workflow
        /// context.
        /// </summary>
        private readonly Guid _absencePlanGuid;
        private readonly Guid? _instanceGuid;
        private readonly Guid? _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceRequestGetNewDataParameter" /> class.
        /// </summary>
        /// <param name="absencePlanGuid">The absence plan unique identifier</param>
        /// <param name="instanceGuid">The instance unique identifier</param>
        /// <param name="taskGuid">The task unique identifier</param>
        public AbsenceRequestGetNewDataParameter(Guid absencePlanGuid, Guid? instanceGuid, Guid? taskGuid)
        {
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _absencePlanGuid = absencePlanGuid;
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
        ///     Gets the absence plan GUID.
        /// </summary>
        /// <value>The absence plan GUID.</value>
        [DataMember]
        public Guid AbsencePlanGuid
        {
            get { return _absencePlanGuid; }
        }
    }
}
