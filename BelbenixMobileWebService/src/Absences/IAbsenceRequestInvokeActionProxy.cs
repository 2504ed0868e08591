using Belbenix.Mobile.ApplicationObjects;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that invokes a workflow action on an absence request.
    /// </summary>
    public interface IAbsenceRequestInvokeActionProxy : IProxy<AbsenceRequestInvokeActionParameter, GenericResult>
    {
    }
}
