/*
 * Has the same success-and-messages shape as GenericResult, but it is a separate type and cannot
 * stand in for it.
 */
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public sealed class GenericPayload
    {
        public IList<Message> Messages { get; set; }

        public bool Success { get; set; }
    }
}
