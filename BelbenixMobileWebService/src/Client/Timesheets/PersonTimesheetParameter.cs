/*
 * Identifies a timesheet, with optional workflow instance and task GUIDs, as a mutable data
 * contract; unset GUIDs stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    [DataContract]
    public class PersonTimesheetParameter
    {
        [DataMember]
        public Guid TimesheetGuid { get; set; }

        [DataMember]
        public Guid? InstanceGuid { get; set; }

        [DataMember]
        public Guid? TaskGuid { get; set; }
    }
}
