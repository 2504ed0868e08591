/*
 * Searches contacts with a GET to "Contacts". The query text and an optional result limit are
 * passed as request parameters, and the result is a SearchResult of Person.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects.People;
using Belbenix.Mobile.WebService.Client.Contracts.People;
using System.Globalization;
namespace Belbenix.Mobile.WebService.People
{
	/// <summary>
	/// Runtime proxy for searching contacts.
	/// </summary>
	public sealed class RuntimeContactsSearchProxy : RuntimeProxy<ContactsSearchParameter, SearchResult<Person>>, IContactsSearchProxy
	{
		#region Constructors

		public RuntimeContactsSearchProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(ContactsSearchParameter parameter)
		{
			var request = new RequestBuilder(HttpMethod.Get, "Contacts");
			// The query is appended whatever its value, with no null or empty check here.
			request.AppendParameter("query", parameter.Query);
			// A negative MaxResults leaves the limit out, while zero is sent as maxResults=0.
			// Invariant culture keeps the number's text the same on every device, so 25 is always
			// sent as "25".
			if (parameter.MaxResults >= 0)
				request.AppendParameter("maxResults", parameter.MaxResults.ToString(CultureInfo.InvariantCulture));			
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
