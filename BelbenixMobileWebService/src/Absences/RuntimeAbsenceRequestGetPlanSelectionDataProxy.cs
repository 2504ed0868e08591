/*
 * Fetches the absence plans offered for a new absence request, using a fixed GET to
 * AbsenceRequest/Plans that returns AbsenceRequestSelectPlanData.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences.Contracts;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for getting an absence plan selection data.
	/// </summary>
	public sealed class RuntimeAbsenceRequestGetPlanSelectionDataProxy : RuntimeProxy<object, AbsenceRequestSelectPlanData>, IAbsenceRequestGetPlanSelectionDataProxy
	{
		#region Constructors

		public RuntimeAbsenceRequestGetPlanSelectionDataProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// The parameter is typed object and never read, so any value, including null, produces the
		/// same request.
		/// </summary>
		protected override Task<HttpRequestMessage> PrepareRequestAsync(object parameter)
		{
			var request = new RequestBuilder(HttpMethod.Get, "AbsenceRequest", "Plans");
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
