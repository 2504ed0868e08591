/*
 * Fetches break types for an integer argument with a GET to "Clocking/ClockingGetBreakTypes"
 * followed by that integer, returning a list of ClockInClockOutBreakType.
 */
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Client.Contracts.People;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using Belbenix.Mobile.WebService.Client.Contracts.Clocking;
using Belbenix.Mobile.WebService.Clocking;

namespace Belbenix.Mobile.WebService.People
{
	/// <summary>
	/// Runtime call proxy for ClockingGetBreakTypes.
	/// </summary>
	public sealed class RuntimeGetBreakTypesProxy : RuntimeProxy<int, List<ClockInClockOutBreakType>>, IGetBreakTypesProxy
	{
		#region Constructors

		public RuntimeGetBreakTypesProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(int parameter)
		{
			// The integer goes into the path as given, with no range check, so zero and negative
			// values are sent too.
			var request = new RequestBuilder(HttpMethod.Get, "Clocking/ClockingGetBreakTypes", parameter);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
