using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences.Contracts
{
    /// <summary>
    /// Proxy that gets the plans that absences can be requested from.
    /// </summary>
    public interface IAbsenceRequestGetPlanSelectionDataProxy : IProxy<object, AbsenceRequestSelectPlanData>
    {
    }
}
