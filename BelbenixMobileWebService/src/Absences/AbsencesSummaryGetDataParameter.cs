using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    ///     Provides the data for a request to get the summary of absences in a person's absence plan.
    /// </summary>
    [DataContract]
    public class AbsencesSummaryGetDataParameter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="AbsencesSummaryGetDataParameter" /> class.
        /// </summary>
        /// <param name="personGuid">The person unique identifier.</param>
        public AbsencesSummaryGetDataParameter(Guid personGuid)
        {
            _personGuid = personGuid;
        }

        /// <summary>
        ///     Gets the person unique identifier.
        /// </summary>
        /// <value>
        ///     The person unique identifier.
        /// </value>
        [DataMember]
        public Guid PersonGuid
        {
            get { return _personGuid; }
        }

        #region Fields

        /// <summary>
        /// The person GUID is the only criterion for the summary request.
        /// </summary>
        private readonly Guid _personGuid;

        #endregion
    }
}
