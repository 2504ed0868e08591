/*
 * Fetches the current clock-in record for the GUID it is given. It sends a GET whose path is
 * "Clocking/CurrentClockInCheck" followed by that GUID, and returns ClockInClockOutDetails.
 */
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Client.Contracts.Clocking;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Clocking
{
	/// <summary>
	/// Runtime client proxy for ClockingDetails
	/// </summary>
	public sealed class RuntimeClockingDetailsProxy : RuntimeProxy<Guid, ClockInClockOutDetails>, IClockingExistingRecordProxy
	{
		#region Constructors

		public RuntimeClockingDetailsProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override Task<HttpRequestMessage> PrepareRequestAsync(Guid parameter)
		{
			// The first argument already contains a slash and is passed as one string, with the
			// GUID as the next segment.
			var request = new RequestBuilder(HttpMethod.Get, "Clocking/CurrentClockInCheck", parameter);
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
