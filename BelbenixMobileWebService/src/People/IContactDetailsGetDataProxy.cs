using Belbenix.Mobile.ApplicationObjects.People;
using Belbenix.Mobile.WebService.People;

namespace Belbenix.Mobile.WebService.Client.Contracts.People
{
    /// <summary>
    /// Proxy that gets a contact's details.
    /// </summary>
    public interface IContactDetailsGetDataProxy : IProxy<ContactDetailsGetDataParameter, ContactDetailsData>
    {
    }
}
