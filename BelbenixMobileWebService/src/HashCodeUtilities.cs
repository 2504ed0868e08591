/*
 * Hashes a reference that may be null, giving 0 for null instead of throwing.
 */
namespace Belbenix.Mobile.WebService
{
    internal static class HashCodeUtilities
    {
        public static int GetHashCode<T>(T obj)
            where T : class
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }
    }
}
