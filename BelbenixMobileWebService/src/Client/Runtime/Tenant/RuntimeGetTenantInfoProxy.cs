/*
 * Fetches tenant information with a fixed GET to "Tenant" and returns a TenantInfo.
 */
using Belbenix.Mobile.DomainObjects.Tenant;
using Belbenix.Mobile.WebService.Tenant;
using System.Net.Http;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.Client.Runtime.Tenant
{
	/// <summary>
	/// Runtime proxy for getting tenant information.
	/// </summary>
	public sealed class RuntimeGetTenantInfoProxy : RuntimeProxy<object, TenantInfo>, IGetTenantInfoProxy
	{
		#region Constructors

		public RuntimeGetTenantInfoProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// The object parameter is never read, so nothing from it reaches the request.
		/// </summary>
		protected override Task<HttpRequestMessage> PrepareRequestAsync(object parameter)
		{
			var request = new RequestBuilder(HttpMethod.Get, "Tenant");
			return request.CreateRequestAsync(Context);
		}

		#endregion
	}
}
