/*
 * Starts an absence request process with a POST to "AbsenceRequest". The absence GUID and the
 * absence plan GUID are passed as named parameters rather than path segments, and the typed result
 * is the resulting AbsenceRequestWorkflowState.
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for sending a create request.
	/// </summary>
	public sealed class RuntimeAbsenceRequestCreateProcessProxy : RuntimeProxy<AbsenceRequestCreateProcessParameter, AbsenceRequestWorkflowState>, IAbsenceRequestCreateProcessProxy
	{
		#region Constructors

		public RuntimeAbsenceRequestCreateProcessProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceRequestCreateProcessParameter parameter)
		{
			var request = new RequestBuilder(HttpMethod.Post, "AbsenceRequest");
			// Guid.ToString() with no format gives the hyphenated "D" form, and the same form is
			// used for both GUIDs.
			request.AppendParameter("absenceGuid", parameter.AbsenceGuid.ToString());
			request.AppendParameter("absencePlanGuid", parameter.AbsencePlanGuid.ToString());
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
