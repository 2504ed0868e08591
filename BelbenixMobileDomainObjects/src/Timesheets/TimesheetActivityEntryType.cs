/*
 * Pairs a timesheet activity with an entry type within a project, valid from EffectiveFrom to
 * EffectiveTo, and flagged by IsRecent. The person activity identifiers are nullable, so the
 * pairing can be held without a link to a person.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class TimesheetActivityEntryType
    {
        public Guid TimesheetActivityGuid { get; set; }

        public Guid EntryTypeGuid { get; set; }

        public Guid TimesheetProjectGuid { get; set; }

        public Guid? PersonActivityGuid { get; set; }

        public Guid? PersonActivityEntryTypeGuid { get; set; }

        public string ProjectName { get; set; }

        public string ActivityEntryTypeName { get; set; }
        
        public bool IsRecent { get; set; }

        public DateTime EffectiveFrom { get; set; }

        public DateTime EffectiveTo { get; set; }
    }
}
