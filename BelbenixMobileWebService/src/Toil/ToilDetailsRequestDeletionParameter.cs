using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Toil
{
    /// <summary>
    ///     Provides the data for a request to delete an existing toil event.
    /// </summary>
    [DataContract]
    public class ToilDetailsRequestDeletionParameter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ToilDetailsRequestDeletionParameter" /> class.
        /// </summary>
        /// <param name="toilGuid">The toil GUID.</param>
        public ToilDetailsRequestDeletionParameter(Guid toilGuid)
        {
            // The only data sent for a deletion request is the toil GUID.
            _toilGuid = toilGuid;
        }

        /// <summary>
        ///     Gets the toil GUID.
        /// </summary>
        [DataMember]
        public Guid ToilGuid
        {
            get { return _toilGuid; }
        }

        #region Fields

        private readonly Guid _toilGuid;

        #endregion
    }
}
