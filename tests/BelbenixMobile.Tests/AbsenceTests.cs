/*
 * Drives absence scenarios end to end through the runtime web-service proxies. Each proxy is built
 * around a signed-in context and awaited with no cancellation. RequestAsync walks the employee's
 * side of a request: plan selection, process creation, draft fetch, save, read-back and submit.
 * DecideAsync walks the manager's side, from the dashboard task to the details action. The facts
 * chain these two and then read the results back from the summary, plan list, dashboard and
 * calendar. Every request step is keyed on the instance and task GUIDs returned by the create
 * call, so the calls must run in this order.
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.WebService;
using Belbenix.Mobile.WebService.Absences;
using Belbenix.Mobile.Webservice.Client.Calendar;
using Xunit;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Absence requests, details and approval, the overview and the calendar.
    /// </summary>
    public class AbsenceTests : ServiceTest
    {
        /// <summary>
        /// Fixed plan and reason identifiers the facts expect the service to know. AnnualLeave is
        /// looked for in the plan selection and among the accruable plans. Sickness is used for the
        /// blank form whose reason is mandatory. Holiday is passed as the reason of the approved
        /// request.
        /// </summary>
        private static readonly Guid AnnualLeave = Guid.Parse("a9000000-0000-0000-0000-000000000001");
        private static readonly Guid Sickness = Guid.Parse("a9000000-0000-0000-0000-000000000002");
        private static readonly Guid Holiday = Guid.Parse("4e000000-0000-0000-0000-000000000001");

        /// <summary>
        /// Requests an absence in the plan, from today for the days given, and submits it with a
        /// prompt response.
        /// </summary>
        private static async Task<AbsenceRequestData> RequestAsync(WebServiceContext employee, Guid plan, int days, Guid? reason)
        {
            var none = CancellationToken.None;
            // The plan must be offered to this employee before a process is started for it, so a
            // missing plan fails the test here rather than at a later call.
            var selection = await new RuntimeAbsenceRequestGetPlanSelectionDataProxy(employee).InvokeAsync(null, none);
            Assert.Contains(selection.AbsencePlans, p => p.AbsencePlanGuid == plan);

            // Creating the process yields the instance and task GUIDs that every later request
            // call is keyed on. Its action list must already offer Submit.
            var state = await new RuntimeAbsenceRequestCreateProcessProxy(employee).InvokeAsync(new AbsenceRequestCreateProcessParameter(Guid.NewGuid(), plan), none);
            Assert.Contains(AbsenceWorkflowActions.Submit, state.Actions);
            // The new-data call returns the draft absence, whose GUID must be the subject of the
            // workflow just created.
            var data = await new RuntimeAbsenceRequestGetNewDataProxy(employee).InvokeAsync(new AbsenceRequestGetNewDataParameter(plan, state.InstanceGuid, state.TaskGuid), none);
            Assert.Equal(state.AbsenceSubjectGuid, data.Absence.AbsenceGuid);

            var absence = data.Absence;
            absence.StartDate = DateTime.Today;
            // The range includes both ends: days of 3 gives today to today plus 2, and days of 1
            // gives start and end both today.
            absence.EndDate = DateTime.Today.AddDays(days - 1);
            absence.ReasonGuid = reason;
            absence.Notes = "Family visit";
            // The absence GUID is passed again alongside the object. A null Messages list is how
            // the save reports that validation passed.
            var saved = await new RuntimeAbsenceRequestSaveProxy(employee).InvokeAsync(new AbsenceRequestSaveParameter(absence, state.InstanceGuid, state.TaskGuid, absence.AbsenceGuid, null), none);
            Assert.Null(saved.Messages);
            // Reading back through the instance and task shows the save was stored. This read copy
            // is what the helper returns, so callers see the stored values rather than the locally
            // edited object.
            var read = await new RuntimeAbsenceRequestGetDataProxy(employee).InvokeAsync(new AbsenceRequestGetDataParameter(state.InstanceGuid, state.TaskGuid), none);
            Assert.Equal(absence.EndDate, read.Absence.EndDate);
            Assert.Equal("Family visit", read.Absence.Notes);

            // The prompt dictionary travels with the Submit action, and the approval fact later
            // finds it in the notes as the line "cover: Carl".
            var submitted = await new RuntimeAbsenceRequestInvokeActionProxy(employee).InvokeAsync(new AbsenceRequestInvokeActionParameter(state.InstanceGuid, state.TaskGuid, AbsenceWorkflowActions.Submit,
                new Dictionary<string, string> { { "cover", "Carl" } }), none);
            Assert.True(submitted.Success);
            return read;
        }

        /// <summary>
        /// The manager finds the task on the dashboard, opens the absence from it and decides.
        /// </summary>
        private static async Task<AbsenceDetailsInvokeActionResult> DecideAsync(WebServiceContext manager, Guid absenceGuid, string actionCode, Dictionary<string, string> prompts)
        {
            var dashboard = await new RuntimeDashboardGetDataProxy(manager).InvokeAsync(null, CancellationToken.None);
            // The task is matched on the AbsenceGuid view parameter compared as a string. Single
            // fails the test if the manager has no task, or more than one, for this absence.
            var task = dashboard.Tasks.Single(t => t.ViewParameters[ViewParameterKeys.AbsenceGuid] == absenceGuid.ToString());
            Assert.Equal(ViewType.AbsenceDetails, task.ViewType);
            // Opening the details with the task's instance and task GUIDs returns the workflow
            // state, whose offered actions must include the one about to be invoked.
            var details = await new RuntimeAbsenceDetailsGetDataProxy(manager).InvokeAsync(new AbsenceDetailsGetDataParameter(absenceGuid, task.InstanceGuid, task.TaskGuid), CancellationToken.None);
            Assert.Contains(actionCode, details.WorkflowState.Actions);
            // The result carries both the action outcome and the refreshed details data, which
            // callers use to check the new status.
            return await new RuntimeAbsenceDetailsInvokeActionProxy(manager).InvokeAsync(
                new AbsenceDetailsInvokeActionParameter(absenceGuid, task.InstanceGuid, task.TaskGuid, actionCode, prompts), CancellationToken.None);
        }

        /// <summary>
        /// A three-day annual-leave request with the Holiday reason is approved by the manager and
        /// then checked from every read view.
        /// </summary>
        [Fact]
        public async Task RequestedAbsenceIsApprovedAndShowsInTheOverviewAndCalendar()
        {
            var anna = await SignInAsync("anna");
            var mark = await SignInAsync("mark");
            var request = await RequestAsync(anna, AnnualLeave, 3, Holiday);
            var absenceGuid = request.Absence.AbsenceGuid;
            // Details opened by absence GUID alone, with no instance or task, show the submitted
            // request waiting for approval.
            Assert.Equal(AbsenceStatus.ApprovalPending, (await new RuntimeAbsenceDetailsGetDataProxy(anna).InvokeAsync(new AbsenceDetailsGetDataParameter(absenceGuid), CancellationToken.None)).Absence.Status);

            var approved = await DecideAsync(mark, absenceGuid, AbsenceWorkflowActions.Approve, new Dictionary<string, string> { { "comment", "Enjoy" } });
            Assert.True(approved.ActionResult.Success);
            Assert.Equal(AbsenceStatus.Approved, approved.Data.Absence.Status);
            var details = await new RuntimeAbsenceDetailsGetDataProxy(anna).InvokeAsync(new AbsenceDetailsGetDataParameter(absenceGuid), CancellationToken.None);
            // Notes gain one "key: value" line per prompt, joined by newlines, in the order the
            // actions ran: the typed notes, then cover from the submit, then comment from the
            // approval.
            Assert.Equal("Family visit\ncover: Carl\ncomment: Enjoy", details.Absence.Notes);
            // Once approved, the employee may request deletion, and no workflow state is attached
            // to the details.
            Assert.True(details.CanRequestDeletion);
            Assert.Null(details.WorkflowState);
            // The manager's dashboard lists the employee among PeopleAway once leave starting
            // today is approved.
            Assert.Contains(Anna, (await new RuntimeDashboardGetDataProxy(mark).InvokeAsync(null, CancellationToken.None)).PeopleAway);

            var summary = await new RuntimeAbsencesSummaryGetDataProxy(anna).InvokeAsync(new AbsencesSummaryGetDataParameter(Anna), CancellationToken.None);
            var accrual = summary.AccruablePlans.Single(p => p.AbsencePlanGuid == AnnualLeave).CurrentAccrual;
            // Taking 3 days leaves 22 in the current accrual, so the entitlement is 25; the
            // deletion fact expects that 25 back.
            Assert.Equal(3m, accrual.TimeTaken);
            Assert.Equal(22m, accrual.TimeRemaining);
            // The leave counts against no non-accruable plan, so the single such plan still has
            // zero episodes.
            Assert.Equal(0, summary.NonAccruablePlans.Single().TotalEpisodes);
            // The plan's absence list holds exactly this one absence.
            Assert.Equal(absenceGuid, (await new RuntimeAbsencePlanAbsencesGetDataProxy(anna).InvokeAsync(new AbsencePlanAbsencesGetDataParameter(AnnualLeave), CancellationToken.None)).Single().AbsenceGuid);

            // The window starts tomorrow, so of the absence days today, today+1 and today+2, only
            // the last two fall inside it. The end at today+9 leaves room past the absence.
            var calendar = await new RuntimeCalendarGetDataProxy(mark).InvokeAsync(new CalendarGetDataParameter(DateTime.Today.AddDays(1), DateTime.Today.AddDays(9)), CancellationToken.None);
            Assert.Equal(new[] { DateTime.Today.AddDays(1), DateTime.Today.AddDays(2) }, calendar.Select(e => e.Date));
            // The last entry ends at TimeOfDay.End, so the final day is covered to its end.
            Assert.Equal(TimeOfDay.End, calendar.Last().EndTimeOfDay);
        }

        /// <summary>
        /// The manager approves the request from its task through the request's own action, then
        /// the deletion that Anna asks for.
        /// </summary>
        [Fact]
        public async Task DeletedAbsenceTakesNoTime()
        {
            var anna = await SignInAsync("anna");
            var mark = await SignInAsync("mark");
            var leave = await RequestAsync(anna, AnnualLeave, 1, null);
            // The manager's dashboard holds exactly one task, the submitted request, so Single
            // picks it without matching on the absence.
            var task = (await new RuntimeDashboardGetDataProxy(mark).InvokeAsync(null, CancellationToken.None)).Tasks.Single();
            // This approval goes through the request proxy with the task's GUIDs and no prompts,
            // not through the details route that DecideAsync takes.
            var approved = await new RuntimeAbsenceRequestInvokeActionProxy(mark).InvokeAsync(new AbsenceRequestInvokeActionParameter(task.InstanceGuid, task.TaskGuid, AbsenceWorkflowActions.Approve, null), CancellationToken.None);
            Assert.True(approved.Success);
            // Requesting deletion moves the approved absence to Deleting and gives the manager a
            // new decision to make.
            var deleting = await new RuntimeAbsenceDetailsRequestDeletionProxy(anna).InvokeAsync(new AbsenceDetailsRequestDeletionParameter(leave.Absence.AbsenceGuid), CancellationToken.None);
            Assert.Equal(AbsenceStatus.Deleting, deleting.Absence.Status);
            // Approving that decision through the details route completes the deletion.
            var deleted = await DecideAsync(mark, leave.Absence.AbsenceGuid, AbsenceWorkflowActions.Approve, null);
            Assert.Equal(AbsenceStatus.Deleted, deleted.Data.Absence.Status);

            var summary = await new RuntimeAbsencesSummaryGetDataProxy(mark).InvokeAsync(new AbsencesSummaryGetDataParameter(Anna), CancellationToken.None);
            // With the one day no longer taken, the remaining balance is back at the full 25.
            Assert.Equal(25m, summary.AccruablePlans.Single().CurrentAccrual.TimeRemaining);
            // A deleted absence can no longer be opened: the proxy throws a WebServiceException
            // whose error code is not_found.
            var missing = await Assert.ThrowsAsync<WebServiceException>(() => new RuntimeAbsenceDetailsGetDataProxy(anna).InvokeAsync(new AbsenceDetailsGetDataParameter(leave.Absence.AbsenceGuid), CancellationToken.None));
            Assert.Equal("not_found", missing.Error.ErrorCode);
        }

        [Fact]
        public async Task BadAbsenceAndUnofferedActionsAreRefused()
        {
            var anna = await SignInAsync("anna");
            // New data asked for with only the plan, no instance or task, gives a blank form
            // without workflow state. It reports that Sickness needs a reason and offers the
            // single reason Illness.
            var blank = await new RuntimeAbsenceRequestGetNewDataProxy(anna).InvokeAsync(new AbsenceRequestGetNewDataParameter(Sickness, null, null), CancellationToken.None);
            Assert.True(blank.IsMandatoryReason);
            Assert.Equal("Illness", blank.Reasons.Single().Description);
            Assert.Null(blank.WorkflowState);
            // Saving needs a real process, so one is created and its draft read back.
            var state = await new RuntimeAbsenceRequestCreateProcessProxy(anna).InvokeAsync(new AbsenceRequestCreateProcessParameter(Guid.NewGuid(), Sickness), CancellationToken.None);
            var absence = (await new RuntimeAbsenceRequestGetDataProxy(anna).InvokeAsync(new AbsenceRequestGetDataParameter(state.InstanceGuid, state.TaskGuid), CancellationToken.None)).Absence;
            absence.StartDate = DateTime.Today;
            // An end before the start, with no reason set either, makes the save return both
            // messages in this order. UpdateCount stays 0, so nothing was stored.
            absence.EndDate = DateTime.Today.AddDays(-1);
            var refused = await new RuntimeAbsenceRequestSaveProxy(anna).InvokeAsync(new AbsenceRequestSaveParameter(absence, state.InstanceGuid, state.TaskGuid, absence.AbsenceGuid, null), CancellationToken.None);
            Assert.Equal(new[] { "The end date is before the start date", "A reason is required for this absence plan" }, refused.Messages.Select(m => m.Text));
            Assert.Equal(0, refused.Absence.UpdateCount);

            // Times of 09:00 to 12:00 today go through the times-only save, which reports no
            // messages and keeps the 12 o'clock end.
            absence.StartTime = DateTime.Today.AddHours(9);
            absence.EndTime = DateTime.Today.AddHours(12);
            var times = await new RuntimeAbsenceRequestSaveTimesProxy(anna).InvokeAsync(new AbsenceRequestSaveParameter(absence, state.InstanceGuid, state.TaskGuid, absence.AbsenceGuid, null), CancellationToken.None);
            Assert.Null(times.Messages);
            Assert.Equal(12, times.Absence.EndTime.Value.Hour);

            // The requester invoking Approve on their own task is refused, and the single message
            // names the action code.
            var approve = await new RuntimeAbsenceRequestInvokeActionProxy(anna).InvokeAsync(new AbsenceRequestInvokeActionParameter(state.InstanceGuid, state.TaskGuid, AbsenceWorkflowActions.Approve, null), CancellationToken.None);
            Assert.False(approve.Success);
            Assert.Contains("APPROVE", approve.Messages.Single().Text);
        }

        [Fact]
        public async Task CalendarFiltersAreAddedListedAndSaved()
        {
            var anna = await SignInAsync("anna");
            // A filter with type code T holding one person is added; the response carries the new
            // filter's GUID.
            var filter = new CalendarFilter { Name = "Finance", FilterTypeCode = "T", PeopleInFilter = new List<CalendarPerson> { new CalendarPerson { PersonGuid = Mark, PersonName = "Mark Adler" } } };
            var added = await new RuntimeCalendarAddFilterProxy(anna).InvokeAsync(new CalendarAddFilterParameter(filter), CancellationToken.None);
            Assert.True(added.Success);

            // Saving changes an existing filter, so it needs the GUID returned by the add; the
            // rename then shows in the listing.
            filter.FilterGuid = added.FilterGuid;
            filter.Name = "Finance team";
            Assert.True((await new RuntimeCalendarSaveFilterProxy(anna).InvokeAsync(new CalendarSaveFilterParameter(filter), CancellationToken.None)).Success);
            var listed = (await new RuntimeCalendarGetFiltersProxy(anna).InvokeAsync(null, CancellationToken.None)).CalendarFilters.Single();
            Assert.Equal("Finance team", listed.Name);
            Assert.Equal(Mark, listed.PeopleInFilter.Single().PersonGuid);
            // Filters are listed per user: the other signed-in user sees none.
            Assert.Empty((await new RuntimeCalendarGetFiltersProxy(await SignInAsync("mark")).InvokeAsync(null, CancellationToken.None)).CalendarFilters);
        }
    }
}
