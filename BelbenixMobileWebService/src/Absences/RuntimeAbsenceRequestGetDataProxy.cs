/*
 * Fetches the data of an existing absence request. The request is addressed by its workflow
 * instance GUID and task GUID as consecutive path segments under "AbsenceRequest".
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for getting information about an existing absence request.
	/// </summary>
	public sealed class RuntimeAbsenceRequestGetDataProxy : RuntimeProxy<AbsenceRequestGetDataParameter, AbsenceRequestData>, IAbsenceRequestGetDataProxy
	{
		#region Constructors

		public RuntimeAbsenceRequestGetDataProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceRequestGetDataParameter parameter)
		{
			// The order of the segments matters: instance GUID first, then task GUID.
			var request = new RequestBuilder(HttpMethod.Get, "AbsenceRequest", parameter.InstanceGuid, parameter.TaskGuid);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
