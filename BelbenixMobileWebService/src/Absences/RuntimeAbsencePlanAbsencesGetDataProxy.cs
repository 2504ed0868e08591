/*
 * Builds the GET request that lists the absences of one absence plan. The plan GUID is the path
 * segment between "AbsencePlans" and "Absences", and the typed result is a list of Absence domain
 * objects.
 */
using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for getting the absences of an absence plan.
	/// </summary>
	public sealed class RuntimeAbsencePlanAbsencesGetDataProxy : RuntimeProxy<AbsencePlanAbsencesGetDataParameter, IList<Absence>>, IAbsencePlanAbsencesGetDataProxy
	{
		#region Constructors

		public RuntimeAbsencePlanAbsencesGetDataProxy(WebServiceContext context)
			: base(context)
		{

		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsencePlanAbsencesGetDataParameter parameter)
		{
			// No query parameters are added, so the request has no filter or limit of its own.
			var request = new RequestBuilder(HttpMethod.Get, "AbsencePlans", parameter.AbsencePlanGuid, "Absences");
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
