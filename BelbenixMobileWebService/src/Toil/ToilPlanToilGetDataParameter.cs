using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to get the toil plan for a person.
    /// </summary>
    [DataContract]
    public class ToilPlanToilGetDataParameter
    {
        /// <summary>
        /// The toil plan GUID is the only criterion for this request.
        /// </summary>
        private readonly Guid _toilPlanGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilPlanToilGetDataParameter" /> class.
        /// </summary>
        /// <param name="toilPlanGuid">The toil plan unique identifier.</param>
        public ToilPlanToilGetDataParameter(Guid toilPlanGuid)
        {
            _toilPlanGuid = toilPlanGuid;
        }

        /// <summary>
        ///     Gets the toil plan
        /// </summary>
        /// <value>
        ///     The toil plan unique identifier.
        /// </value>
        [DataMember]
        public Guid ToilPlanGuid
        {
            get { return _toilPlanGuid; }
        }
    }
}
