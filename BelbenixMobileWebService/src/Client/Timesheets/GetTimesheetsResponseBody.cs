/*
 * XML-serialized response to a get-timesheets call, holding a boolean result, any returned
 * messages, and the person's timesheet plans, each mapped to named elements through XmlSerializer
 * attributes.
 */
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Timesheets;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    public class GetTimesheetsResponseBody
    {
        private bool _getTimesheetsResult;
        /// <summary>
        /// Unlike the plan list, messages get no initial list, so Messages is null until set or
        /// deserialized.
        /// </summary>
        private List<Message> _messages;
        private List<PersonTimesheetPlan> _timesheetPlans = new List<PersonTimesheetPlan>();

        [XmlElement]
        public bool GetTimesheetsResult
        {
            get { return _getTimesheetsResult; }
            set { _getTimesheetsResult = value; }
        }

        [XmlArray, XmlArrayItem("Message")]
        public List<Message> Messages
        {
            get { return _messages; }
            set { _messages = value; }
        }

        [XmlArray, XmlArrayItem("PersonTimesheetPlan")]
        public List<PersonTimesheetPlan> TimesheetPlans
        {
            get { return _timesheetPlans; }
            set { _timesheetPlans = value; }
        }
    }
}
