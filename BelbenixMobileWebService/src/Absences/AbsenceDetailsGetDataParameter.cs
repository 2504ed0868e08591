using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to get the details for an existing absence event.
    /// </summary>
    [DataContract]
    public class AbsenceDetailsGetDataParameter
    {
        /// <summary>
        /// Without a workflow context, the single argument constructor leaves both nullable GUIDs
        /// null.
        /// </summary>
        private readonly Guid _absenceGuid;
        private readonly Guid? _instanceGuid;
        private readonly Guid? _taskGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceDetailsGetDataParameter" /> class.
        /// </summary>
        /// <param name="absenceGuid">The absence GUID.</param>
        public AbsenceDetailsGetDataParameter(Guid absenceGuid)
        {
            _absenceGuid = absenceGuid;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceDetailsGetDataParameter" /> class.
        /// </summary>
        /// <param name="absenceGuid">The absence GUID.</param>
        /// <param name="instanceGuid">The instance GUID.</param>
        /// <param name="taskGuid">The task GUID.</param>
        public AbsenceDetailsGetDataParameter(Guid absenceGuid, Guid instanceGuid, Guid taskGuid)
        {
            // This overload sets both workflow identifiers together.
            _absenceGuid = absenceGuid;
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
        }

        /// <summary>
        ///     Gets the absence GUID.
        /// </summary>
        /// <value>The absence GUID.</value>
        [DataMember]
        public Guid AbsenceGuid
        {
            get { return _absenceGuid; }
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
    }
}
