/*
 * Pairs a person timesheet with the workflow instance and task GUIDs under which it is saved;
 * unlike the other timesheet parameters, both GUIDs are required here rather than nullable, and
 * everything is fixed at construction.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    public class SaveTimesheetParameter
    {
        private readonly Guid _instanceGuid;
        private readonly PersonTimesheet _personTimesheet;
        private readonly Guid _taskGuid;

        public SaveTimesheetParameter(Guid instanceGuid, Guid taskGuid, PersonTimesheet personTimesheet)
        {
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
            _personTimesheet = personTimesheet;
        }

        public Guid InstanceGuid
        {
            get { return _instanceGuid; }
        }

        public Guid TaskGuid
        {
            get { return _taskGuid; }
        }

        public PersonTimesheet PersonTimesheet
        {
            get { return _personTimesheet; }
        }
    }
}
