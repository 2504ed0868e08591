using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences;

namespace Belbenix.Mobile.WebService.Client.Contracts.Absences
{
    /// <summary>
    /// Proxy that starts an absence request workflow.
    /// </summary>
    public interface IAbsenceRequestCreateProcessProxy : IProxy<AbsenceRequestCreateProcessParameter, AbsenceRequestWorkflowState>
    {
    }
}
