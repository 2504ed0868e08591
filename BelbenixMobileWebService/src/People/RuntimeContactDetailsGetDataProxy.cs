/*
 * Fetches one contact's details with a GET to "Contacts" followed by the person GUID as a path
 * segment, returning ContactDetailsData.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.People;
using Belbenix.Mobile.WebService.Client.Contracts.People;
namespace Belbenix.Mobile.WebService.People
{
	/// <summary>
	/// Runtime proxy for getting details of a contact.
	/// </summary>
	public sealed class RuntimeContactDetailsGetDataProxy : RuntimeProxy<ContactDetailsGetDataParameter, ContactDetailsData>, IContactDetailsGetDataProxy
	{
		#region Constructors

		public RuntimeContactDetailsGetDataProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(ContactDetailsGetDataParameter parameter)
		{
			// This uses the same "Contacts" route as the search proxy. The person GUID path
			// segment sets it apart from the search's query parameters.
			var request = new RequestBuilder(HttpMethod.Get, "Contacts", parameter.PersonGuid);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
