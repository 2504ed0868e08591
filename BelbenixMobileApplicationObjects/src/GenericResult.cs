/*
 * Reports a success flag with any messages. Both constructors leave the object mutable.
 */
using Belbenix.Mobile.DomainObjects;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects
{
    public class GenericResult
    {
        public GenericResult()
        {
        }

        /// <summary>
        /// Keeps the caller's list itself rather than a copy, so later changes to that list show
        /// through Messages.
        /// </summary>
        public GenericResult(bool success, IList<Message> messages)
        {
            Success = success;
            Messages = messages;
        }

        public IList<Message> Messages { get; set; }
        public bool Success { get; set; }
    }
}
