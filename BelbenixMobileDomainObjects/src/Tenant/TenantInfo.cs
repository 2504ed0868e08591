/*
 * Lists a tenant's active module ids as integers, and the list is null until set.
 */
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Tenant
{
	public class TenantInfo
	{
		public List<int> ActiveModuleIdsField
		{
			get; set;
		}
	}
}
