/*
 * Builds the POST request that runs one action on an absence, addressed by the absence GUID and
 * the action code in the path. Unlike the details read, this request always sets the workflow
 * instance and task GUIDs. Any prompt responses are attached before the message is created from
 * the builder.
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences.Contracts;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for invoking an absence details action.
	/// </summary>
	public sealed class RuntimeAbsenceDetailsInvokeActionProxy : RuntimeProxy<AbsenceDetailsInvokeActionParameter, AbsenceDetailsInvokeActionResult>, IAbsenceDetailsInvokeActionProxy
	{
		#region Constructors

		public RuntimeAbsenceDetailsInvokeActionProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceDetailsInvokeActionParameter parameter)
		{
			// The path segments run in this order: AbsenceDetails, the absence GUID, Actions, then
			// the action code.
			var request = new RequestBuilder(HttpMethod.Post, "AbsenceDetails", parameter.AbsenceGuid, "Actions", parameter.ActionCode);
			// Both GUIDs are passed as they stand, with no HasValue check.
			request.SetWorkflowGuids(parameter.InstanceGuid, parameter.TaskGuid);
			request.SetPromptResponses(parameter.PromptResponses);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
