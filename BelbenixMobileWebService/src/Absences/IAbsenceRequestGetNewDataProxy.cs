using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences;

namespace Belbenix.Mobile.WebService.Client.Contracts.Absences
{
    /// <summary>
    /// Proxy that gets a new absence request to fill in.
    /// </summary>
    public interface IAbsenceRequestGetNewDataProxy : IProxy<AbsenceRequestGetNewDataParameter, AbsenceRequestData>
    {
    }
}
