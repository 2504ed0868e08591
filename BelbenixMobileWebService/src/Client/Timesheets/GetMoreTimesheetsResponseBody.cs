/*
 * Deserialization target for a paged timesheet response: the lite timesheets in this page plus a
 * flag saying whether more remain.
 */
using Belbenix.Mobile.DomainObjects.Timesheets;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Belbenix.Mobile.Webservice.Client.Timesheets
{
    public class GetMoreTimesheetsResponseBody
    {
        /// <summary>
        /// Initialized empty so reading Timesheets before deserialization yields no items rather
        /// than null.
        /// </summary>
        private List<PersonTimesheetLite> _timesheets = new List<PersonTimesheetLite>();

        [XmlArray, XmlArrayItem("PersonTimesheetLite")]
        public List<PersonTimesheetLite> Timesheets
        {
            get { return _timesheets; }
            set { _timesheets = value; }
        }

        public bool HasMoreTimesheets { get; set; }
    }
}
