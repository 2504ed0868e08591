/*
 * Fetches a person's clocking plan with a POST. The device verification GUID goes in the path and
 * the whole parameter goes in a JSON body. The body is assigned after the message is created from
 * the builder.
 */
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Client.Contracts.Clocking;
using Belbenix.Mobile.WebService.Clocking;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.People
{
	/// <summary>
	/// Runtime call proxy for Clocking/GetPersonPlan.
	/// </summary>
	public sealed class RuntimeGetPersonPlanProxy : RuntimeProxy<GetPersonPlanParameter, ClockInClockOutPlan>, IGetPersonPlanProxy
	{
		#region Constructors

		public RuntimeGetPersonPlanProxy(WebServiceContext context)
			: base(context)
		{

		}

		#endregion

		#region Methods

		protected override async Task<HttpRequestMessage> PrepareRequestAsync(GetPersonPlanParameter parameter)
		{
			var request = new RequestBuilder(HttpMethod.Post, "Clocking/GetPersonPlan", parameter.DeviceVerificationGuid);
			// There is no ConfigureAwait(false) here, so the continuation resumes on the captured
			// context when there is one.
			var httpRequestMessage = await request.CreateRequestAsync(Context);
			// The parameter object is passed to CreateJsonContent, and the result replaces the
			// message's Content.
			httpRequestMessage.Content = CreateJsonContent(parameter);
			return httpRequestMessage;
		}

		#endregion
	}
}
