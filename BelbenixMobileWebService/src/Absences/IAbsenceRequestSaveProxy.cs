using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that saves the absence of an absence request.
    /// </summary>
    public interface IAbsenceRequestSaveProxy : IProxy<AbsenceRequestSaveParameter, AbsenceRequestData>
    {
    }
}
