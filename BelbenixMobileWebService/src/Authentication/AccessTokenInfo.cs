using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Provides information about an access token.
    /// </summary>
    [DataContract]
    public sealed class AccessTokenInfo
    {
        /// <summary>
        /// Gets or sets the person GUID.
        /// </summary>
        /// <value>The person GUID.</value>
        [DataMember]
        public Guid? PersonGuid { get; set; }

        /// <summary>
        /// Gets or sets the role GUID.
        /// </summary>
        /// <value>The role GUID.</value>
        [DataMember]
        public Guid RoleGuid { get; set; }

        /// <summary>
        /// Gets or sets the tenant GUID.
        /// </summary>
        /// <value>The tenant GUID.</value>
        [DataMember]
        public Guid TenantGuid { get; set; }

        /// <summary>
        /// Gets or sets the user GUID.
        /// </summary>
        /// <value>The user GUID.</value>
        [DataMember]
        public Guid UserGuid { get; set; }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        /// <value>The username.</value>
        [DataMember]
        public string Username { get; set; }
    }
}
