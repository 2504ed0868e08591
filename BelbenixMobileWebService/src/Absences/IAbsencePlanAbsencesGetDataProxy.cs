using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.WebService.Absences;
using System.Collections.Generic;

namespace Belbenix.Mobile.WebService.Client.Contracts.Absences
{
    /// <summary>
    /// Proxy that gets the absences of an absence plan.
    /// </summary>
    public interface IAbsencePlanAbsencesGetDataProxy : IProxy<AbsencePlanAbsencesGetDataParameter, IList<Absence>>
    {
    }
}
