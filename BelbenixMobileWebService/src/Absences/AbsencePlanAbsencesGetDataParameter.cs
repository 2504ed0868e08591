using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to get the absences in a person's absence plan.
    /// </summary>
    [DataContract]
    public class AbsencePlanAbsencesGetDataParameter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsencePlanAbsencesGetDataParameter" /> class.
        /// </summary>
        /// <param name="absencePlanGuid">The absence plan unique identifier.</param>
        public AbsencePlanAbsencesGetDataParameter(Guid absencePlanGuid)
        {
            _absencePlanGuid = absencePlanGuid;
        }

        /// <summary>
        ///     Gets the absence plan unique identifier.
        /// </summary>
        /// <value>
        ///     The absence plan unique identifier.
        /// </value>
        [DataMember]
        public Guid AbsencePlanGuid
        {
            get { return _absencePlanGuid; }
        }

        #region Fields

        /// <summary>
        /// The field is declared after the members but initialized in the constructor like the
        /// others.
        /// </summary>
        private readonly Guid _absencePlanGuid;

        #endregion
    }

    /// <summary>
    ///     Provides the data for a request to create a workflow for an existing absence event.
    /// </summary>
    [DataContract]
    public class AbsenceRequestCreateProcessParameter
    {
        /// <summary>
        /// Both the absence and its plan are needed to start the workflow.
        /// </summary>
        private readonly Guid _absenceGuid;

        private readonly Guid _absencePlanGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsenceRequestCreateProcessParameter" /> class.
        /// </summary>
        /// <param name="absenceGuid">The absence GUID.</param>
        /// <param name="absencePlanGuid">The absence plan GUID.</param>
        public AbsenceRequestCreateProcessParameter(Guid absenceGuid, Guid absencePlanGuid)
        {
            _absenceGuid = absenceGuid;
            _absencePlanGuid = absencePlanGuid;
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
