using Belbenix.Mobile.DomainObjects.Tenant;

namespace Belbenix.Mobile.WebService.Tenant
{
    /// <summary>
    /// Proxy that gets the tenant's information.
    /// </summary>
    public interface IGetTenantInfoProxy : IProxy<object, TenantInfo>
    {
    }
}
