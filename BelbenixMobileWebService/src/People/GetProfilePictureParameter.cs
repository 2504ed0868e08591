using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.People
{
    /// <summary>
    /// Provides the data for a request to get a person's profile picture.
    /// </summary>
    [DataContract]
    public class GetProfilePictureParameter
    {
        /// <summary>
        /// Sent back to the service so it can tell whether the cached picture is still current; it
        /// may be null when there is no cached copy.
        /// </summary>
        private readonly string _eTag;
        private readonly Guid _personGuid;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetProfilePictureParameter"/> class.
        /// </summary>
        /// <param name="personGuid">The person GUID.</param>
        /// <param name="eTag">The value provided in the check picture response, used for cacheing.</param>
        public GetProfilePictureParameter(Guid personGuid, string eTag)
        {
            _personGuid = personGuid;
            _eTag = eTag;
        }

        /// <summary>
        /// Gets the eTag.
        /// </summary>
        /// <value>The value provided in the check picture response, used for cacheing.</value>
        [DataMember]
        public string ETag
        {
            get { return _eTag; }
        }

        /// <summary>
        /// Gets the person GUID.
        /// </summary>
        /// <value>The person GUID.</value>
        [DataMember]
        public Guid PersonGuid
        {
            get { return _personGuid; }
        }
    }
}
