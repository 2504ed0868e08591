/*
 * Reports whether saving a calendar filter succeeded, with any messages. It carries no filter data
 * back.
 */
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;

namespace Belbenix.Mobile.ApplicationObjects.Calendar
{
    public sealed class CalendarSaveFilterPayload
    {
        public IList<Message> Messages { get; set; }
        public bool Success { get; set; }
    }
}
