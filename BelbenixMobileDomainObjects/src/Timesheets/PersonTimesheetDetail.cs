/*
 * One timesheet line for a date, holding activity and entry-type identifiers, a display colour and
 * sort order, and optional start and end times. It also holds a comment and translated project and
 * activity names. Among the identifiers only TSPersonTimesheetDetailGuid is nullable, so a detail
 * can exist without one.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetDetail
    {
        public Guid? TSPersonTimesheetDetailGuid { get; set; }

        public Guid TSPersonTimesheetGuid { get; set; }

        public Guid TSActivityGuid { get; set; }

        public Guid TSPersonActivityGuid { get; set; }

        public Guid TSPersonActivityEntryTypeGuid { get; set; }

        public Guid TSEntryTypeCodeGuid { get; set; }

        public string TSEntryTypeDisplayColour { get; set; }

        public int TSEntryTypeSortOrder { get; set; }

        public DateTime EntryDate { get; set; }
        
        /// <summary>
        /// Duration is a DateTime, so a length is carried as a time value, next to a separate
        /// decimal form.
        /// </summary>
        public DateTime? Duration { get; set; }
        
        public decimal? DurationAsDecimal { get; set; }

        public DateTime? TimeStart { get; set; }

        public DateTime? TimeEnd { get; set; }

        public string TranslatedTSActivityName { get; set; }

        public string TranslatedEntryTypeDescription { get; set; }


        public string Comment { get; set; }

        public string TranslatedProjectName { get; set; }

        public string TranslatedActivityName { get; set; }

    }
}
