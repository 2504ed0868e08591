using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences.Contracts
{
    /// <summary>
    /// Proxy that requests the deletion of an absence.
    /// </summary>
    public interface IAbsenceDetailsRequestDeletionProxy : IProxy<AbsenceDetailsRequestDeletionParameter, AbsenceDetailsData>
    {
    }
}
