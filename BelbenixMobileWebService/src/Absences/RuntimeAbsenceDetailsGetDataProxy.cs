/*
 * Builds the HTTP GET request for one absence's details. The absence GUID is a path segment under
 * "AbsenceDetails", and workflow GUIDs are attached only when the parameter carries an instance
 * GUID. The message returns to the RuntimeProxy base through the PrepareRequestAsync override.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences.Contracts;
using Belbenix.Mobile.WebService.Client.Contracts.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
	/// <summary>
	/// Runtime proxy for getting details of an absence.
	/// </summary>
	public sealed class RuntimeAbsenceDetailsGetDataProxy : RuntimeProxy<AbsenceDetailsGetDataParameter, AbsenceDetailsData>, IAbsenceDetailsGetDataProxy
	{
		#region Constructors

		public RuntimeAbsenceDetailsGetDataProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceDetailsGetDataParameter parameter)
		{
			var request = new RequestBuilder(HttpMethod.Get, "AbsenceDetails", parameter.AbsenceGuid);
			// TaskGuid.Value is read only inside this branch. A parameter that has an instance
			// GUID must also have a task GUID, or reading Value on the empty nullable throws
			// InvalidOperationException.
			if (parameter.InstanceGuid.HasValue)
				request.SetWorkflowGuids(parameter.InstanceGuid.Value, parameter.TaskGuid.Value);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
