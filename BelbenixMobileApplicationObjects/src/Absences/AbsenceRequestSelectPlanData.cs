/*
 * Supplies the absence plans and absence types offered for choosing a plan, as two separate lists
 * with no link between them held here.
 */
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    /// <summary>
    /// Absence plans for selection.
    /// </summary>
    public sealed class AbsenceRequestSelectPlanData
    {
        public IList<AbsencePlan> AbsencePlans { get; set; }
        public IList<AbsenceType> AbsenceTypes { get; set; }
    }
}
