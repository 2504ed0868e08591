using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that saves the times of an absence request.
    /// </summary>
    public interface IAbsenceRequestSaveTimesProxy : IProxy<AbsenceRequestSaveParameter, AbsenceRequestData>
    {
    }
}
