/*
 * Drives a timesheet's life through the timesheet proxies: adding it from the person's plan,
 * reading, saving entries, totalling, and pinning activities. AddAsync is the shared first step.
 * It reads the single plan, adds a timesheet from a mid-week date, then looks up the workflow task
 * through the workflow totals proxy. The Guid pair from that lookup feeds later read and save
 * calls. Entry builds detail rows by duration, and the tests check the hour and minute arithmetic
 * the service returns.
 */
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.Webservice.Client.Runtime.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Xunit;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Timesheets, their totals and their activities.
    /// </summary>
    public class TimesheetTests : ServiceTest
    {
        /// <summary>
        /// Entry type Guids known to the service: one named Normal, the other counted under
        /// "Overtime" in the totals.
        /// </summary>
        private static readonly Guid Normal = Guid.Parse("e7000000-0000-0000-0000-000000000001");
        private static readonly Guid Overtime = Guid.Parse("e7000000-0000-0000-0000-000000000002");
        /// <summary>
        /// The start of the week the added timesheet covers.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2026, 12, 14);

        /// <summary>
        /// Adds Anna's timesheet for the week of 14 December 2026 and finds its task.
        /// </summary>
        private static async Task<(AddTimesheetPayload Added, Guid TaskGuid)> AddAsync(WebServiceContext anna)
        {
            // The signed-in person has exactly one plan, so Single fails if that changes.
            var plan = (await new RuntimeGetMyTimesheetsProxy(anna).InvokeAsync(null, CancellationToken.None)).Single();
            // The date is two days into the week; the timesheet still spans Monday to Monday plus
            // six, as the next test shows.
            var added = await new RuntimeAddTimesheetProxy(anna).InvokeAsync(new AddTimesheetParameter(Anna, plan.PersonPlanGuid, plan.PlanTypeGuid, Monday.AddDays(2)), CancellationToken.None);
            Assert.True(added.IsSuccess);
            // Totals by instance and timesheet carry the workflow task id, which reading and
            // saving with workflow actions need.
            var totals = await new RuntimeGetWorkflowTimesheetTotalsProxy(anna).InvokeAsync(
                new WorkflowTimesheetTotalsParameter { InstanceGuid = added.InstanceGuid, TimesheetGuid = added.PersonTimesheetGuid }, CancellationToken.None);
            return (added, totals.WorkflowTaskId.Value);
        }

        private static PersonTimesheetDetail Entry(DateTime day, decimal hours, Guid entryType)
        {
            // Only the duration is given; start and end times are left unset.
            return new PersonTimesheetDetail { EntryDate = day, DurationAsDecimal = hours, TSEntryTypeCodeGuid = entryType };
        }

        [Fact]
        public async Task AddedTimesheetIsFilledSavedAndTotalled()
        {
            var anna = await SignInAsync("anna");
            var (added, taskGuid) = await AddAsync(anna);
            var plan = (await new RuntimeGetMyTimesheetsProxy(anna).InvokeAsync(null, CancellationToken.None)).Single();
            Assert.Equal(added.InstanceGuid, plan.Timesheets.Single().WorkflowInstanceGuid);

            var timesheet = await new RuntimeGetTimesheetProxy(anna).InvokeAsync(
                new PersonTimesheetParameter { TimesheetGuid = added.PersonTimesheetGuid, InstanceGuid = added.InstanceGuid, TaskGuid = taskGuid }, CancellationToken.None);
            Assert.Equal(Monday, timesheet.EffectiveFrom);
            Assert.Equal(Monday.AddDays(6), timesheet.EffectiveTo);
            Assert.True(timesheet.CanEdit);
            // Read with instance and task, a new timesheet offers one workflow action, SUBMIT.
            Assert.Equal("SUBMIT", timesheet.WorkflowActions.Single().ActionName);

            // Three rows: 7.5 hours on Monday, then 8 Normal and 1.25 Overtime hours on Tuesday.
            timesheet.TimesheetDetails = new List<PersonTimesheetDetail> { Entry(Monday, 7.5m, Normal), Entry(Monday.AddDays(1), 8m, Normal), Entry(Monday.AddDays(1), 1.25m, Overtime) };
            var saved = await new RuntimeSaveTimesheetProxy(anna).InvokeAsync(new SaveTimesheetParameter(added.InstanceGuid, taskGuid, timesheet), CancellationToken.None);
            Assert.True(saved.Success);
            Assert.True(saved.PersonTimesheet.CanEdit);
            // 7.5 + 8 + 1.25 = 16.75.
            Assert.Equal(16.75m, saved.PersonTimesheet.TotalHoursWeek);

            var totals = await new RuntimeGetTimesheetTotalsProxy(anna).InvokeAsync(added.PersonTimesheetGuid, CancellationToken.None);
            // 16.75 hours split into 16 whole hours and 0.75 × 60 = 45 minutes.
            Assert.Equal(16, totals.TotalWholeHoursWeek);
            Assert.Equal(45, totals.TotalMinutesWeek);
            // One total per day of the week: Monday 7.5, Tuesday 8 + 1.25 = 9.25, the other five
            // days 0.
            Assert.Equal(new decimal?[] { 7.5m, 9.25m, 0, 0, 0, 0, 0 }, totals.TimesheetDayTotals.Select(d => d.TotalHoursDay));
            // Tuesday's 9.25 hours leave 0.25 × 60 = 15 minutes beyond the whole hours.
            Assert.Equal(15, totals.TimesheetDayTotals[1].TotalMinutesDay);
            Assert.Equal(1.25m, totals.TimesheetEntryTypes.Single(t => t.TSEntryTypeName == "Overtime").TotalHours);
            // Read by timesheet Guid alone, without instance or task, so no workflow actions are
            // offered.
            var read = await new RuntimeGetTimesheetProxy(anna).InvokeAsync(new PersonTimesheetParameter { TimesheetGuid = added.PersonTimesheetGuid }, CancellationToken.None);
            Assert.Equal(3, read.TimesheetDetails.Count);
            Assert.Empty(read.WorkflowActions);
        }

        [Fact]
        public async Task WorkflowTotalsByTask()
        {
            var anna = await SignInAsync("anna");
            var (added, taskGuid) = await AddAsync(anna);
            // The row gives start and end times but no duration; 11.5 − 9 = 2.5 hours is the total
            // expected for it.
            var timesheet = new PersonTimesheet { TimesheetDetails = new List<PersonTimesheetDetail> { new PersonTimesheetDetail { EntryDate = Monday.AddDays(4), TimeStart = Monday.AddHours(9), TimeEnd = Monday.AddHours(11.5), TSEntryTypeCodeGuid = Normal } } };
            await new RuntimeSaveTimesheetProxy(anna).InvokeAsync(new SaveTimesheetParameter(added.InstanceGuid, taskGuid, timesheet), CancellationToken.None);
            // Totals can be looked up by task instead of by timesheet, and they still name the
            // timesheet.
            var byTask = await new RuntimeGetWorkflowTimesheetTotalsProxy(anna).InvokeAsync(new WorkflowTimesheetTotalsParameter { InstanceGuid = added.InstanceGuid, TaskGuid = taskGuid }, CancellationToken.None);
            Assert.Equal(2.5m, byTask.TotalHoursWeek);
            Assert.Equal(added.PersonTimesheetGuid, byTask.TSPersonTimesheetGuid);
            // With neither task nor timesheet given, the lookup fails with not_found.
            var noTask = await Assert.ThrowsAsync<WebServiceException>(() => new RuntimeGetWorkflowTimesheetTotalsProxy(anna).InvokeAsync(new WorkflowTimesheetTotalsParameter { InstanceGuid = added.InstanceGuid }, CancellationToken.None));
            Assert.Equal("not_found", noTask.Error.ErrorCode);
        }

        [Fact]
        public async Task ActivitiesArePinnedListedAndUnpinned()
        {
            var anna = await SignInAsync("anna");
            var (added, _) = await AddAsync(anna);
            var development = new TimesheetActivityEntryType { TimesheetActivityGuid = Guid.Parse("ac000000-0000-0000-0000-000000000001"), EntryTypeGuid = Normal };
            var pinned = await new RuntimeAddTimesheetActivitiesProxy(anna).InvokeAsync(
                new AddTimesheetActivitiesParameter(added.PersonTimesheetGuid, Anna, Monday, new List<TimesheetActivityEntryType> { development }, true), CancellationToken.None);
            Assert.True(pinned.Success);

            // Both duration modes list the same activity under the same name.
            foreach (var isDuration in new[] { false, true })
            {
                var listed = await new RuntimeGetTimesheetActivitiesProxy(anna).InvokeAsync(new PersonTimesheetActivitiesParameter { TimesheetGuid = added.PersonTimesheetGuid, IsDuration = isDuration }, CancellationToken.None);
                // The name joins the activity name and the entry type name with " - ".
                Assert.Equal("Development - Normal", listed.ActivityEntryTypes.Single().ActivityEntryTypeName);
            }

            var unknown = new TimesheetActivityEntryType { TimesheetActivityGuid = Guid.NewGuid(), EntryTypeGuid = Normal };
            // An activity Guid the service does not know is reported through Success false, not as
            // an exception.
            Assert.False((await new RuntimeAddTimesheetActivitiesProxy(anna).InvokeAsync(
                new AddTimesheetActivitiesParameter(added.PersonTimesheetGuid, Anna, Monday, new List<TimesheetActivityEntryType> { unknown }, false), CancellationToken.None)).Success);

            var unpinned = await new RuntimeUnpinTimesheetActivitiesProxy(anna).InvokeAsync(new UnpinTimesheetActivitiesParameter
            {
                TimesheetGuid = added.PersonTimesheetGuid,
                ActivityEntryTypes = new Dictionary<string, TimesheetActivityEntryType> { { "development", development } },
            }, CancellationToken.None);
            Assert.True(unpinned.Success);
            // Unpinning the only pinned pair leaves the list empty.
            Assert.Empty((await new RuntimeGetTimesheetActivitiesProxy(anna).InvokeAsync(new PersonTimesheetActivitiesParameter { TimesheetGuid = added.PersonTimesheetGuid }, CancellationToken.None)).ActivityEntryTypes);
        }
    }
}
