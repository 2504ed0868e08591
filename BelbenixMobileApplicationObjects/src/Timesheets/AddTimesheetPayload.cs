/*
 * Reports the result of adding a timesheet: a success flag, messages, and the Guids of the new
 * person timesheet and its instance, all set once through the constructor.
 */
using System;
using System.Collections.Generic;

using Belbenix.Mobile.DomainObjects;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public class AddTimesheetPayload
    {
        private readonly Guid _personTimesheetGuid;
        private readonly Guid _instanceGuid;
        /// <summary>
        /// Not readonly, but nothing here reassigns it. The caller's list is kept rather than
        /// copied, so later changes to it show through Messages.
        /// </summary>
        private IList<Message> _messages;
        /// <summary>
        /// The true initializer is always overwritten, because the only constructor assigns
        /// _isSuccess.
        /// </summary>
        private bool _isSuccess = true;

        public AddTimesheetPayload(bool isSuccess, IList<Message> messages, Guid personTimesheetGuid, Guid instanceGuid)
        {
            _isSuccess = isSuccess;
            _messages = messages;
            _personTimesheetGuid = personTimesheetGuid;
            _instanceGuid = instanceGuid;
        }

        public Guid PersonTimesheetGuid { get { return _personTimesheetGuid; } }
        public Guid InstanceGuid { get { return _instanceGuid; } }
        public bool IsSuccess { get { return _isSuccess; } }
        public IList<Message> Messages { get { return _messages; } }
    }
}
