using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences.Contracts
{
    /// <summary>
    /// Proxy that gets the details of an absence.
    /// </summary>
    public interface IAbsenceDetailsGetDataProxy : IProxy<AbsenceDetailsGetDataParameter, AbsenceDetailsData>
    {
    }
}
