/*
 * Carries a date range as a data-contract request object whose start and end dates are fixed at
 * construction and exposed read-only, with no check that the start precedes the end.
 */
using System;
using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.Absences
{
    [DataContract]
    public class CalendarGetDataParameter
    {
        private readonly DateTime _endDate;
        private readonly DateTime _startDate;

        public CalendarGetDataParameter(DateTime startDate, DateTime endDate)
        {
            _startDate = startDate;
            _endDate = endDate;
        }
    
        [DataMember]
        public DateTime EndDate
        {
            get { return _endDate; }
        }

        [DataMember]
        public DateTime StartDate
        {
            get { return _startDate; }
        }
    }
}
