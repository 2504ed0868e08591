using System;

namespace Belbenix.Mobile.WebService.Client
{
    /// <summary>
    /// Represents the subscription generated when an object registered to receive responses from a proxy service.
    /// </summary>
    /// <typeparam name="TParameter">The type of parameter that will be provided to the service for the callback.</typeparam>
    /// <typeparam name="TResult">The type of result that will be returned from the service for the callback.</typeparam>
    /// <remarks>The use of this class over passing the callback directly to the proxy service (such as the way in which <see cref="System.IAsyncResult"/> works) is that the subscription can be
    /// tracked, e.g. such when a page is closed or a web request completes. Creating an observer/subscriber pattern like this also allows for multiple
    /// subscribers to receive callback from the same proxy service (although the async nature of this means that the order of notification is not guaranteed,
    /// unless you use a synchronization context.</remarks>
    public abstract class ProxyServiceSubscription<TParameter, TResult>
        : IDisposable
    {
        /// <summary>
        /// The callback receives every response for this subscription; it is stored as passed and
        /// may be null.
        /// </summary>
        private readonly Action<IProxyServiceResponse<TParameter, TResult>> _callback;
        private readonly Guid _subscriberGuid;

        /// <summary>
        /// Protected so that only subclasses, which supply InvokeProxy and Dispose, can create
        /// subscriptions.
        /// </summary>
        protected ProxyServiceSubscription(Guid subscriberGuid, Action<IProxyServiceResponse<TParameter, TResult>> callback)
        {
            _subscriberGuid = subscriberGuid;
            _callback = callback;
        }

        /// <summary>
        /// Gets the callback.
        /// </summary>
        /// <value>The callback.</value>
        public Action<IProxyServiceResponse<TParameter, TResult>> Callback
        {
            get { return _callback; }
        }

        /// <summary>
        /// Gets the subscriber GUID.
        /// </summary>
        /// <value>The subscriber GUID.</value>
        public Guid SubscriberGuid
        {
            get { return _subscriberGuid; }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Invokes the proxy with the provided parameter, registering the subscription as the callback and calling the broker reference internally.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public abstract void InvokeProxy(TParameter parameter, object userState);
    }
}
