using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.People
{
    /// <summary>
    /// Provides the profile picture for a person.
    /// </summary>
    [DataContract]
    public class GetProfilePictureResult
    {
        /// <summary>
        /// Gets or sets the eTag.
        /// </summary>
        /// <value>The e tag for cache busting</value>
        [DataMember]
        public string ETag { get; set; }

        /// <summary>
        /// Gets or sets the profile picture.
        /// </summary>
        /// <value>The profile picture.</value>
        [DataMember]
        public byte[] Picture { get; set; }
    }
}
