/*
 * Pairs a person with that person's contact details.
 */
using Belbenix.Mobile.DomainObjects.People;

namespace Belbenix.Mobile.ApplicationObjects.People
{
    public sealed class ContactDetailsData
    {
        public ContactDetails ContactDetails { get; set; }
        public Person Person { get; set; }
    }
}
