/*
 * Pairs the outcome of a workflow action on an absence with the absence details that go with it.
 */
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    public sealed class AbsenceDetailsInvokeActionResult
    {
        public GenericResult ActionResult { get; set; }
        public AbsenceDetailsData Data { get; set; }
    }
}
