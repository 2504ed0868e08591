using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences.Contracts
{
    /// <summary>
    /// Proxy that invokes a workflow action on an absence.
    /// </summary>
    public interface IAbsenceDetailsInvokeActionProxy : IProxy<AbsenceDetailsInvokeActionParameter, AbsenceDetailsInvokeActionResult>
    {
    }
}
