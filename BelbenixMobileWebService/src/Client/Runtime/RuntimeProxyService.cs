/*
 * Lets a subscriber run a proxy in the background and receive the outcome through a callback.
 * Subscribe stores a Subscription, keyed by subscriber GUID and proxy type, in a dictionary of
 * weak references, and replaces any live subscription with the same key. InvokeProxy on a
 * subscription resolves the proxy from the container and awaits it, then delivers a Response that
 * carries either the result or the exception. The callback runs only if the key still maps to a
 * live subscription when the call finishes.
 */
using Belbenix.Mobile.Composition;
using Belbenix.Mobile.Diagnostics;
using Belbenix.Mobile.WebService;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Belbenix.Mobile.WebService.Client.Runtime
{
	public class RuntimeProxyService : IProxyService
	{
		#region Nested Types

		/// <summary>
		/// Pairs the parameter and user state of one call with either the call's result or the
		/// exception it failed with.
		/// </summary>
		private sealed class Response<TParameter, TResult> : IProxyServiceResponse<TParameter, TResult>
		{
			#region Fields

			private readonly Exception _exception;
			private readonly TParameter _parameter;
			private readonly TResult _result;
			private readonly object _userState;

			#endregion

			#region Properties

			public Exception Exception
			{
				get { return _exception; }
			}

			public TParameter Parameter
			{
				get { return _parameter; }
			}

			public TResult Result
			{
				get
				{
					// A failed call rethrows its stored exception here. A caller that reads Result
					// without checking Exception gets the failure instead of a default value.
					if (_exception != null)
						throw _exception;
					return _result;
				}
			}

			public object UserState
			{
				get { return _userState; }
			}

			#endregion

			#region Constructors

			public Response(TParameter parameter, TResult result, Exception exception, object userState)
			{
				_parameter = parameter;
				_result = result;
				_exception = exception;
				_userState = userState;
			}

			#endregion
		}

		/// <summary>
		/// This is the handle a subscriber holds. The service keeps it only through a weak
		/// reference, so the subscriber must keep it reachable for callbacks to arrive.
		/// </summary>
		private sealed class Subscription<TProxy, TParameter, TResult> : ProxyServiceSubscription<TParameter, TResult>
			where TProxy : class, IProxy<TParameter, TResult>
		{
			#region Fields

			private readonly SubscriptionKey _key;

			/// <summary>
			/// Set to null on dispose. A null value marks the subscription as dead and makes a
			/// second dispose a no-op.
			/// </summary>
			private RuntimeProxyService _proxyService;

			#endregion

			#region Properties

			public SubscriptionKey Key
			{
				get { return _key; }
			}

			#endregion

			#region Constructors

			public Subscription(RuntimeProxyService proxyService, Guid subscriberGuid, Action<IProxyServiceResponse<TParameter, TResult>> callback)
				: base(subscriberGuid, callback)
			{
				_key = new SubscriptionKey(subscriberGuid, typeof(TProxy));
				_proxyService = proxyService;
			}

			#endregion

			#region Methods

			public override void Dispose()
			{
				Dispose(true);
			}

			/// <summary>
			/// removeFromService is false when Subscribe replaces this entry, because the new
			/// subscription takes over the key. The Target == this check keeps a disposal from
			/// removing a newer subscription stored under the same key.
			/// </summary>
			public void Dispose(bool removeFromService)
			{
				if (_proxyService == null)
					return;

				if (removeFromService)
				{
					WeakReference subscription;
					if (_proxyService._subscriptions.TryGetValue(_key, out subscription) && subscription.Target == this)
						_proxyService._subscriptions.Remove(_key);
				}
				_proxyService = null;
			}

			public override void InvokeProxy(TParameter parameter, object userState)
			{
				// A disposed subscription cannot start calls. The key's text, such as "[guid,
				// ProxyName]", becomes the object name.
				if (_proxyService == null)
					throw new ObjectDisposedException(_key.ToString());
				// InvokeProxyAsync is async void, so this call returns before the proxy finishes.
				_proxyService.InvokeProxyAsync<TProxy, TParameter, TResult>(_key, parameter, userState);
			}

			#endregion
		}

		/// <summary>
		/// Identifies a subscription by subscriber and proxy type. A subscriber can hold one live
		/// subscription per proxy type.
		/// </summary>
		private struct SubscriptionKey : IEquatable<SubscriptionKey>
		{
			#region Fields

			private readonly Guid _subscriberGuid;
			private readonly Type _proxyType;

			#endregion

			#region Properties

			public Type ProxyType
			{
				get { return _proxyType; }
			}

			public Guid SubscriberGuid
			{
				get { return _subscriberGuid; }
			}

			#endregion

			#region Constructors

			public SubscriptionKey(Guid subscriberGuid, Type proxyType)
			{
				_subscriberGuid = subscriberGuid;
				_proxyType = proxyType;
			}

			#endregion

			#region Methods

			public override bool Equals(object obj)
			{
				return obj is SubscriptionKey && Equals((SubscriptionKey)obj);
			}

			public bool Equals(SubscriptionKey other)
			{
				return _subscriberGuid == other._subscriberGuid && _proxyType.Equals(other._proxyType);
			}

			public override int GetHashCode()
			{
				// The hash is the XOR of the two field hashes. Equal keys always hash equally,
				// which the dictionary needs.
				return _subscriberGuid.GetHashCode() ^ _proxyType.GetHashCode();
			}

			public override string ToString()
			{
				return string.Format("[{0}, {1}]", _subscriberGuid, _proxyType.Name);
			}

			#endregion
		}

		#endregion

		#region Fields

		private const string TraceTag = "RuntimeProxyService";

		private readonly Container _container;
		private readonly ILogService _logService;
		/// <summary>
		/// The values are weak, so the service does not keep subscriptions, or through their
		/// callbacks the subscribers, alive. An entry whose target was collected stays until the
		/// same key is subscribed again.
		/// </summary>
		private readonly Dictionary<SubscriptionKey, WeakReference> _subscriptions = new Dictionary<SubscriptionKey, WeakReference>();

		#endregion

		#region Constructors

		public RuntimeProxyService(Container container, ILogService logService)
		{
			_container = container;
			_logService = logService;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The callback must not be null. The subscriber GUID is not checked.
		/// </summary>
		public ProxyServiceSubscription<TParameter, TResult> Subscribe<TProxy, TParameter, TResult>(Guid subscriberGuid, Action<IProxyServiceResponse<TParameter, TResult>> callback)
			where TProxy : class, IProxy<TParameter, TResult>
		{
			if (callback == null)
				throw new ArgumentNullException("callback");

			var subscription = new Subscription<TProxy, TParameter, TResult>(this, subscriberGuid, callback);
			var subscriptionKey = subscription.Key;
			WeakReference existingSubscription;
			if (_subscriptions.TryGetValue(subscriptionKey, out existingSubscription))
			{
				var existing = (Subscription<TProxy, TParameter, TResult>)existingSubscription.Target;
				if (existing != null)
				{
					_logService.LogToDebug(TraceTag, string.Format("Replacing proxy service subscription {0}", subscriptionKey));
					// The old subscription is detached with removeFromService false, because its
					// dictionary entry is overwritten just below. Later InvokeProxy calls on it
					// throw ObjectDisposedException.
					existing.Dispose(false);
				}
			}
			_subscriptions[subscriptionKey] = new WeakReference(subscription);
			return subscription;
		}

		/// <summary>
		/// Callbacks must not throw: nothing here catches their exceptions, and in an async void
		/// method these exceptions go to the synchronization context.
		/// </summary>
		private async void InvokeProxyAsync<TProxy, TParameter, TResult>(SubscriptionKey subscriptionKey, TParameter parameter, object userState)
			where TProxy : class, IProxy<TParameter, TResult>
		{
			// invoke proxy
			TResult result;
			Exception exception;
			try
			{
				// The proxy is resolved from the container on each call and runs without
				// cancellation. Without ConfigureAwait(false), the rest of the method, including
				// the callback, resumes on the captured synchronization context when there is one.
				result = await _container.Resolve<TProxy>().InvokeAsync(parameter, CancellationToken.None);
				exception = null;
				_logService.LogToDebug(TraceTag, string.Format("{0} invocation succeeded for subscriber '{1}'", subscriptionKey.ProxyType.Name, subscriptionKey.SubscriberGuid));
			}
			catch (Exception x)
			{
				// A failure yields a default result plus the exception, which Response.Result then
				// rethrows.
				result = default(TResult);
				exception = x;
				_logService.LogToError(TraceTag, string.Format("{0} invocation failed for subscriber '{1}': {2}", subscriptionKey.ProxyType.Name, subscriptionKey.SubscriberGuid, x.ToString()));
			}

			// check if subscription is still active (may be replaced during async invoke)
			WeakReference subscriptionReference;
			// The lookup is by key. A call started by a subscription that has since been replaced
			// therefore delivers to the replacing subscription's callback. Only a missing or
			// collected entry gets the log line instead.
			var subscription = _subscriptions.TryGetValue(subscriptionKey, out subscriptionReference) ? (Subscription<TProxy, TParameter, TResult>)subscriptionReference.Target : null;
			if (subscription == null)
				_logService.LogToInfo(TraceTag, string.Format("No active subscription for key {0}", subscriptionKey));
			else
				subscription.Callback(new Response<TParameter, TResult>(parameter, result, exception, userState));
		}

		#endregion
	}
}
