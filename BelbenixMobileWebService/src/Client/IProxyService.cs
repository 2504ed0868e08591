/*
 * Declares subscribing with a subscriber Guid and a callback that gets responses typed by a
 * proxy's parameter and result.
 */
using System;

namespace Belbenix.Mobile.WebService.Client
{
    public interface IProxyService
    {
        ProxyServiceSubscription<TParameter, TResult> Subscribe<TProxy, TParameter, TResult>(Guid subscriberGuid, Action<IProxyServiceResponse<TParameter, TResult>> callback)
            where TProxy : class, IProxy<TParameter, TResult>;
    }
}
