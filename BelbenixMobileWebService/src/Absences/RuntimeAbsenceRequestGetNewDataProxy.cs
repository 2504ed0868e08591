/*
 * Fetches the data for a new absence request under a chosen plan. It sends a GET to
 * AbsenceRequest/New, followed by the plan, instance and task GUIDs as path segments.
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for getting a new absence request.
	/// </summary>
	public sealed class RuntimeAbsenceRequestGetNewDataProxy : RuntimeProxy<AbsenceRequestGetNewDataParameter, AbsenceRequestData>, IAbsenceRequestGetNewDataProxy
	{
		#region Constructors

		public RuntimeAbsenceRequestGetNewDataProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceRequestGetNewDataParameter parameter)
		{
			// The literal "New" segment sits where the existing-request route has its instance
			// GUID, which keeps the two routes apart.
			var request = new RequestBuilder(HttpMethod.Get, "AbsenceRequest", "New", parameter.AbsencePlanGuid, parameter.InstanceGuid, parameter.TaskGuid);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
