/*
 * Extends the timesheet parameter with a serialized flag telling whether entries are durations.
 */
using System.Runtime.Serialization;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    [DataContract]
    public class PersonTimesheetActivitiesParameter
        : PersonTimesheetParameter
    {
        [DataMember]
        public bool IsDuration { get; set; }
    }
}
