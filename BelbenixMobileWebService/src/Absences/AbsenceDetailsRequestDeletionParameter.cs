using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to delete an existing absence event.
    /// </summary>
    [DataContract]
    public class AbsenceDetailsRequestDeletionParameter
    {
        /// <summary>
        /// The absence GUID is the only data sent for a deletion request.
        /// </summary>
        private readonly Guid _absenceGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceDetailsRequestDeletionParameter" /> class.
        /// </summary>
        /// <param name="absenceGuid">The absence GUID.</param>
        public AbsenceDetailsRequestDeletionParameter(Guid absenceGuid)
        {
            _absenceGuid = absenceGuid;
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
    }
}
