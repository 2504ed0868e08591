// Stand-in for Xamarin.Android's Android.Runtime.ResourceIdManager, which the host provides on a
// device; here it only lets the generated Resource class compile and run.
namespace Android.Runtime
{
	/// <summary>
	/// Stand-in: on a device the host updates the resource ids; there are none to update here.
	/// </summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}
}
