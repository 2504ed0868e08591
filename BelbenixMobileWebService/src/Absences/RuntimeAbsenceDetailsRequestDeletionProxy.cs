/*
 * Builds the POST request that asks for deletion of one absence. The absence GUID is the only
 * input, placed in the path between "AbsenceDetails" and "DeleteRequest". No query parameters or
 * body are added here, and the typed result is the absence's AbsenceDetailsData.
 */
using Belbenix.Mobile.WebService.Absences.Contracts;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for requesting the deletion of an absence.
	/// </summary>
	public sealed class RuntimeAbsenceDetailsRequestDeletionProxy : RuntimeProxy<AbsenceDetailsRequestDeletionParameter, AbsenceDetailsData>, IAbsenceDetailsRequestDeletionProxy
	{
		#region Constructors

		public RuntimeAbsenceDetailsRequestDeletionProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceDetailsRequestDeletionParameter parameter)
		{
			// Only the path carries data, so the absence GUID is what selects the absence.
			var request = new RequestBuilder(HttpMethod.Post, "AbsenceDetails", parameter.AbsenceGuid, "DeleteRequest");
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
