/*
 * Bundles what is needed to add activity entries to a person's timesheet for one entry date:
 * timesheet and person identifiers, the activity entry types, a duration flag, and optional
 * workflow instance and task identifiers, all set once in the constructor.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    public class AddTimesheetActivitiesParameter
    {
        private readonly IList<TimesheetActivityEntryType> _activityEntryTypes;
        private readonly Guid? _instanceGuid;
        private readonly Guid _personGuid;
        private readonly Guid? _taskGuid;
        private readonly Guid _timesheetGuid;
        private readonly bool _isDuration;
        private readonly DateTime _entryDate;

        /// <summary>
        /// Instance and task GUIDs default to null, so callers outside a workflow task can omit
        /// them; the activity list reference is stored as given, not copied, so later changes the
        /// caller makes to that list show through ActivityEntryTypes.
        /// </summary>
        public AddTimesheetActivitiesParameter(Guid timesheetGuid, Guid personGuid, DateTime entryDate, IList<TimesheetActivityEntryType> activityEntryTypes, bool isDuration, Guid?instanceGuid = null, Guid? taskGuid = null)
        {
            _instanceGuid = instanceGuid;
            _personGuid = personGuid;
            _entryDate = entryDate;
            _taskGuid = taskGuid;
            _timesheetGuid = timesheetGuid;
            _activityEntryTypes = activityEntryTypes;
            _isDuration = isDuration;
        }

        public Guid? InstanceGuid
        {
            get { return _instanceGuid; }
        }

        public Guid? TaskGuid
        {
            get { return _taskGuid; }
        }

        public Guid TimesheetGuid
        {
            get { return _timesheetGuid; }
        }

        public Guid PersonGuid
        {
            get { return _personGuid; }
        }

        public DateTime EntryDate
        {
            get { return _entryDate; }
        }

        public IList<TimesheetActivityEntryType> ActivityEntryTypes
        {
            get { return _activityEntryTypes; }
        }

        public bool IsDuration
        {
            get { return _isDuration; }
        }
    }
}
