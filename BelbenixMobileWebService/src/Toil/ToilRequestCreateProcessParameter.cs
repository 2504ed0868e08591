using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to create a workflow for an existing toil event.
    /// </summary>
    [DataContract]
    public class ToilRequestCreateProcessParameter
    {
        /// <summary>
        /// Both the toil event and the plan it belongs to are needed to start its workflow.
        /// </summary>
        private readonly Guid _toilGuid;

        private readonly Guid _toilPlanGuid;

        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilRequestCreateProcessParameter" /> class.
        /// </summary>
        /// <param name="toilGuid">The toil GUID.</param>
        /// <param name="toilPlanGuid">The toil plan GUID.</param>
        public ToilRequestCreateProcessParameter(Guid toilGuid, Guid toilPlanGuid)
        {
            _toilGuid = toilGuid;
            _toilPlanGuid = toilPlanGuid;
        }

        /// <summary>
        ///     Gets the toil GUID.
        /// </summary>
        /// <value>The toil GUID.</value>
        [DataMember]
        public Guid ToilGuid
        {
            get { return _toilGuid; }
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
