using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.DomainObjects.People;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    /// <summary>
    /// Details about an absences, with plans where required. Used to populate an absences summary view.
    /// </summary>
    public sealed class AbsencesSummaryData
    {
        /// <summary>
        /// Plans are split by whether they accrue.
        /// </summary>
        public IList<Absence> Absences { get; set; }
        public IList<AccruablePlan> AccruablePlans { get; set; }
        public IList<NonAccruablePlan> NonAccruablePlans { get; set; }
        public Person Person { get; set; }
    }
}
