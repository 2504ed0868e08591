// Stand-in for the Belbenix web service: the shape of its seed data file, seed.json.
using System;
using System.Collections.Generic;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.DomainObjects.People;
using Belbenix.Mobile.DomainObjects.Timesheets;

namespace Belbenix.WebService.StandIn
{
    public class Seed
    {
        public SeedTenant Tenant { get; set; }
        public SeedClient Client { get; set; }
        public List<AbsenceType> AbsenceTypes { get; set; }
        public List<CodeTableEntry> Reasons { get; set; }
        public List<ClockInClockOutBreakType> BreakTypes { get; set; }
        public List<CodeTableEntry> EntryTypes { get; set; }
        public List<TimesheetActivityEntryType> Activities { get; set; }
        public List<SeedPerson> People { get; set; }
    }

    public class SeedTenant
    {
        public Guid TenantGuid { get; set; }
        public string Slug { get; set; }
        public string KioskCode { get; set; }
        public List<int> ActiveModuleIds { get; set; }
        public VisibleAbsenceButtons VisibleButtons { get; set; }
    }

    public class SeedClient
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }

    public class SeedPerson
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public Guid UserGuid { get; set; }
        public string PersonCode { get; set; }
        public Guid? ManagerGuid { get; set; }
        public Person Person { get; set; }
        public ContactDetails ContactDetails { get; set; }
        public byte[] Picture { get; set; }
        public ClockInClockOutPlan ClockingPlan { get; set; }
        public List<SeedAbsencePlan> AbsencePlans { get; set; }
        public List<PersonTimesheetPlan> TimesheetPlans { get; set; }

        public Guid Guid
        {
            get { return Person.PersonGuid; }
        }
    }

    public class SeedAbsencePlan : AbsencePlan
    {
        public decimal TimeAwarded { get; set; }
        public TimeTakenPeriod TimeTakenPeriod { get; set; }
        public bool IsMandatoryReason { get; set; }
        public List<Guid> ReasonGuids { get; set; }
    }
}
