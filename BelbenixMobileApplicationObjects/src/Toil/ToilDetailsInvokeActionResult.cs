/*
 * Pairs the outcome of a Toil workflow action with the Toil details that go with it.
 */
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    public sealed class ToilDetailsInvokeActionResult
    {
        public GenericResult ActionResult { get; set; }
        public ToilDetailsData Data { get; set; }
    }
}
