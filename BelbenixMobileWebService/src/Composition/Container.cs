using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.Composition
{
	/// <summary>
	/// Holds the instances that the app registers, each under the type that it is resolved by,
	/// such as a proxy under its proxy interface.
	/// </summary>
	public sealed class Container
	{
		#region Fields

		private readonly Dictionary<Type, object> _registrations = new Dictionary<Type, object>();

		#endregion

		#region Methods

		/// <summary>
		/// Registers the instance under T; a later registration under the same type replaces it.
		/// </summary>
		public void Register<T>(T instance)
			where T : class
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			_registrations[typeof(T)] = instance;
		}

		public T Resolve<T>()
			where T : class
		{
			object instance;
			if (!_registrations.TryGetValue(typeof(T), out instance))
				throw new InvalidOperationException(string.Format("No instance is registered for {0}", typeof(T).FullName));
			return (T)instance;
		}

		#endregion
	}
}
