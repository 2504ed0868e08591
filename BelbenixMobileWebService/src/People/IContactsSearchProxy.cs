using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.People;
using Belbenix.Mobile.WebService.People;

namespace Belbenix.Mobile.WebService.Client.Contracts.People
{
    /// <summary>
    /// Proxy that searches contacts.
    /// </summary>
    public interface IContactsSearchProxy : IProxy<ContactsSearchParameter, SearchResult<Person>>
    {
    }
}
