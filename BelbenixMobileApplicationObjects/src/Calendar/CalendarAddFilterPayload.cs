/*
 * Reports the result of adding a calendar filter: a success flag, any messages, and the Guid of
 * the new filter.
 */
using System;
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;

namespace Belbenix.Mobile.ApplicationObjects.Calendar
{
    public sealed class CalendarAddFilterPayload
    {

        public IList<Message> Messages { get; set; }

        public bool Success { get; set; }
        /// <summary>
        /// Holds Guid.Empty unless it is set.
        /// </summary>
        public Guid FilterGuid { get; set; }

    }
}
