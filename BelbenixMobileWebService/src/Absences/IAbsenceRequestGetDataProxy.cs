using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.WebService.Absences;

namespace Belbenix.Mobile.WebService.Client.Contracts.Absences
{
    /// <summary>
    /// Proxy that gets an existing absence request.
    /// </summary>
    public interface IAbsenceRequestGetDataProxy : IProxy<AbsenceRequestGetDataParameter, AbsenceRequestData>
    {
    }
}
