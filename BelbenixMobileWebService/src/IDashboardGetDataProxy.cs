using Belbenix.Mobile.ApplicationObjects;

namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// Proxy that gets the signed-in person's dashboard.
    /// </summary>
    public interface IDashboardGetDataProxy : IProxy<object, DashboardData>
    {
    }
}
