using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.People
{
    /// <summary>
    /// Provides the criteria to use when getting the details for a contact.
    /// </summary>
    [DataContract]
    public class ContactDetailsGetDataParameter
    {
        /// <summary>
        /// The person GUID is the only criterion for the contact lookup.
        /// </summary>
        private readonly Guid _personGuid;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactDetailsGetDataParameter"/> class.
        /// </summary>
        /// <param name="personGuid">The person GUID.</param>
        public ContactDetailsGetDataParameter(Guid personGuid)
        {
            _personGuid = personGuid;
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
