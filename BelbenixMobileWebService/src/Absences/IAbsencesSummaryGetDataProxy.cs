using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Proxy that gets a summary of a person's absences.
    /// </summary>
    public interface IAbsencesSummaryGetDataProxy : IProxy<AbsencesSummaryGetDataParameter, AbsencesSummaryData>
    {
    }
}
