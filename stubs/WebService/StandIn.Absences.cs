// Stand-in for the Belbenix web service: absence requests, details and approval, the absence
// overview, the calendar and its filters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.ApplicationObjects.Calendar;
using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.WebService.StandIn
{
    public sealed partial class StandIn
    {
        private const string PromptHeaderPrefix = "x-cez-prompt-";

        private readonly Dictionary<Guid, Absence> _absences = new();
        private readonly Dictionary<Guid, CalendarFilter> _filters = new();

        private void MapAbsences()
        {
            foreach (var person in _seed.People)
            {
                foreach (var plan in person.AbsencePlans)
                {
                    plan.PersonGuid = person.Guid;
                    plan.PersonName = person.Person.FormattedName;
                }
            }

            On("GET", "AbsenceRequest/Plans", (c, a) => new AbsenceRequestSelectPlanData
            {
                AbsencePlans = c.Person.AbsencePlans.Where(p => p.SelfServiceRequestsEnabled).Select(Copy<AbsencePlan>).ToList(),
                AbsenceTypes = _seed.AbsenceTypes,
            });
            On("POST", "AbsenceRequest", (c, a) => CreateRequest(c, ParseGuid(c.Query("absenceGuid")), ParseGuid(c.Query("absencePlanGuid"))));
            On("GET", "AbsenceRequest/New/*/*/*", (c, a) => NewRequestData(c, ParseGuid(a[0]), RequestTask(c, a[1], a[2], false)));
            On("GET", "AbsenceRequest/*/*", (c, a) => RequestData(RequestTask(c, a[0], a[1], true), null));
            On("POST", "AbsenceRequest/*/*/Absence/*", (c, a) => SaveRequest(c, RequestTask(c, a[0], a[1], true), ParseGuid(a[2]), false));
            On("POST", "AbsenceRequest/*/*/Absence/*/Times", (c, a) => SaveRequest(c, RequestTask(c, a[0], a[1], true), ParseGuid(a[2]), true));
            On("POST", "AbsenceRequest/*/*/Action/*", (c, a) => InvokeAction(c, RequestTask(c, a[0], a[1], true), a[2]));
            On("GET", "AbsenceDetails/*", (c, a) => Details(c, VisibleAbsence(c, ParseGuid(a[0]))));
            On("POST", "AbsenceDetails/*/Actions/*", (c, a) => InvokeDetailsAction(c, VisibleAbsence(c, ParseGuid(a[0])), a[1]));
            On("POST", "AbsenceDetails/*/DeleteRequest", (c, a) => RequestDeletion(c, VisibleAbsence(c, ParseGuid(a[0]))));
            On("GET", "AbsencePlans/*/Absences", (c, a) => PlanAbsences(c, ParseGuid(a[0])));
            On("GET", "Absences/Summary/*", (c, a) => Summary(c, ParseGuid(a[0])));
            On("GET", "Calendar", (c, a) => Calendar(DateTime.Parse(c.Query("startDate"), CultureInfo.InvariantCulture), DateTime.Parse(c.Query("endDate"), CultureInfo.InvariantCulture)));
            On("GET", "getFilter", (c, a) => new CalendarGetFiltersPayload
            {
                CalendarFilters = _filters.Values.Where(f => f.UserGuid == c.Person.UserGuid).ToList(),
                Success = true,
            });
            On("POST", "addFilter", (c, a) => AddFilter(c, c.Read<CalendarFilter>()));
            On("POST", "saveFilter", (c, a) => SaveFilter(c, c.Read<CalendarFilter>()));
        }

        #region Absence requests

        private SeedAbsencePlan PlanOf(Guid absencePlanGuid)
        {
            var plan = _seed.People.SelectMany(p => p.AbsencePlans).FirstOrDefault(p => p.AbsencePlanGuid == absencePlanGuid);
            if (plan == null)
                throw new Fault(404, "not_found", string.Format("No absence plan {0}", absencePlanGuid));
            return plan;
        }

        /// <summary>
        /// The caller's own plan that takes self-service requests.
        /// </summary>
        private SeedAbsencePlan RequestablePlan(Call call, Guid absencePlanGuid)
        {
            var plan = PlanOf(absencePlanGuid);
            if (plan.PersonGuid != call.Person.Guid || !plan.SelfServiceRequestsEnabled)
                throw new Fault(403, "forbidden", string.Format("Absence plan {0} takes no requests from you", absencePlanGuid));
            return plan;
        }

        /// <summary>
        /// The caller's open request task named by the path; with required false, empty segments
        /// give null.
        /// </summary>
        private WorkflowTask RequestTask(Call call, string instance, string task, bool required)
        {
            var found = TaskOf(call, ParseOptionalGuid(instance), ParseOptionalGuid(task));
            if (found != null && found.Type == 'A' && _absences.ContainsKey(found.SubjectGuid))
                return found;
            if (required || !string.IsNullOrEmpty(instance))
                throw new Fault(404, "not_found", string.Format("No open absence request task {0}/{1} of yours", instance, task));
            return null;
        }

        private object CreateRequest(Call call, Guid absenceGuid, Guid absencePlanGuid)
        {
            var plan = RequestablePlan(call, absencePlanGuid);
            if (_absences.ContainsKey(absenceGuid))
                throw new Fault(400, "invalid_request", string.Format("Absence {0} exists already", absenceGuid));
            _absences[absenceGuid] = NewAbsence(plan, absenceGuid);
            var task = OpenTask(Guid.NewGuid(), 'A', absenceGuid, call.Person, call.Person, "Absence request", ViewType.MyAbsences,
                AbsenceWorkflowActions.Submit, AbsenceWorkflowActions.Cancel);
            return RequestState(task);
        }

        private static Absence NewAbsence(SeedAbsencePlan plan, Guid absenceGuid)
        {
            var absence = Copy<Absence>(plan);
            absence.AbsenceGuid = absenceGuid;
            absence.StartDate = absence.EndDate = DateTime.Today;
            absence.StartTimeOfDay = TimeOfDay.Start;
            absence.EndTimeOfDay = TimeOfDay.End;
            absence.Status = AbsenceStatus.Draft;
            return absence;
        }

        private static AbsenceRequestWorkflowState RequestState(WorkflowTask task)
        {
            return new AbsenceRequestWorkflowState
            {
                AbsenceSubjectGuid = task.SubjectGuid,
                CanCancel = task.Actions.Contains(AbsenceWorkflowActions.Cancel),
                InstanceGuid = task.Info.InstanceGuid,
                TaskGuid = task.Info.TaskGuid,
                Actions = task.Actions,
            };
        }

        private object NewRequestData(Call call, Guid absencePlanGuid, WorkflowTask task)
        {
            var plan = RequestablePlan(call, absencePlanGuid);
            return RequestData(task, task == null ? NewAbsence(plan, Guid.NewGuid()) : null);
        }

        private AbsenceRequestData RequestData(WorkflowTask task, Absence newAbsence, List<Message> messages = null)
        {
            var absence = newAbsence ?? _absences[task.SubjectGuid];
            var plan = PlanOf(absence.AbsencePlanGuid);
            return new AbsenceRequestData
            {
                Absence = absence,
                Messages = messages,
                Reasons = _seed.Reasons.Where(r => plan.ReasonGuids.Contains(r.Guid)).ToList(),
                IsMandatoryReason = plan.IsMandatoryReason,
                EmployeeEnabled = true,
                WorkflowState = task == null ? null : RequestState(task),
            };
        }

        /// <summary>
        /// Stores the fields that the save proxies send; a bad absence gives messages and stores
        /// nothing.
        /// </summary>
        private object SaveRequest(Call call, WorkflowTask task, Guid subjectGuid, bool times)
        {
            if (subjectGuid != task.SubjectGuid)
                throw new Fault(400, "invalid_request", string.Format("Absence {0} is not the subject of this request", subjectGuid));
            var sent = call.Read<Absence>();
            var absence = _absences[task.SubjectGuid];
            var plan = PlanOf(absence.AbsencePlanGuid);

            var messages = new List<Message>();
            if (times ? sent.EndTime < sent.StartTime : sent.EndDate < sent.StartDate)
                messages.AddRange(Messages(times ? "The end time is before the start time" : "The end date is before the start date"));
            if (!times && plan.IsMandatoryReason && sent.ReasonGuid == null)
                messages.AddRange(Messages("A reason is required for this absence plan"));
            if (messages.Count > 0)
                return RequestData(task, null, messages);

            if (times)
            {
                absence.StartTime = sent.StartTime;
                absence.EndTime = sent.EndTime;
                absence.AMStartTime = sent.AMStartTime;
                absence.AMEndTime = sent.AMEndTime;
                absence.PMStartTime = sent.PMStartTime;
                absence.PMEndTime = sent.PMEndTime;
            }
            else
            {
                absence.StartDate = sent.StartDate;
                absence.EndDate = sent.EndDate;
                absence.StartTimeOfDay = sent.StartTimeOfDay;
                absence.EndTimeOfDay = sent.EndTimeOfDay;
                absence.Notes = sent.Notes;
                absence.ReasonGuid = sent.ReasonGuid;
                absence.ReasonDescription = _seed.Reasons.Where(r => r.Guid == sent.ReasonGuid).Select(r => r.Description).FirstOrDefault();
                absence.IgnoreToil = sent.IgnoreToil;
                var days = (sent.EndDate.Date - sent.StartDate.Date).Days + 1;
                absence.TimeTaken = sent.TimeTaken ?? days * (plan.TimeUnit == TimeUnit.Hour ? plan.HoursInWorkingDay ?? 8 : 1);
            }
            absence.UpdateCount++;
            return RequestData(task, null);
        }

        /// <summary>
        /// The action of either proxy: SUBMIT hands the request to the caller's manager and CANCEL
        /// drops it; APPROVE and DECLINE decide it.
        /// </summary>
        private GenericResult InvokeAction(Call call, WorkflowTask task, string actionCode)
        {
            if (!task.Actions.Contains(actionCode))
                return new GenericResult(false, Messages(string.Format("This task does not offer the action '{0}'", actionCode)));
            var absence = _absences[task.SubjectGuid];
            if (actionCode == AbsenceWorkflowActions.Approve || actionCode == AbsenceWorkflowActions.Decline)
                return Decide(call, task, absence, actionCode == AbsenceWorkflowActions.Approve);
            if (actionCode == AbsenceWorkflowActions.Cancel)
            {
                _tasks.Remove(task.Info.TaskGuid);
                _absences.Remove(absence.AbsenceGuid);
                return new GenericResult(true, null);
            }

            var manager = call.Person.ManagerGuid.HasValue ? PersonOf(call.Person.ManagerGuid.Value) : null;
            if (manager == null)
                return new GenericResult(false, Messages("You have no manager to approve the request"));
            _tasks.Remove(task.Info.TaskGuid);
            KeepPromptResponses(call, absence);
            absence.Status = AbsenceStatus.ApprovalPending;
            absence.ApproverName = manager.Person.FormattedName;
            OpenTask(task.Info.InstanceGuid, 'A', absence.AbsenceGuid, manager, call.Person, "Absence request", ViewType.AbsenceDetails,
                AbsenceWorkflowActions.Approve, AbsenceWorkflowActions.Decline);
            return new GenericResult(true, null);
        }

        /// <summary>
        /// The prompt responses sent as x-cez-prompt-* headers are added to the absence's notes.
        /// </summary>
        private static void KeepPromptResponses(Call call, Absence absence)
        {
            foreach (var header in call.Request.Headers.Where(h => h.Key.StartsWith(PromptHeaderPrefix, StringComparison.OrdinalIgnoreCase)))
            {
                var line = string.Format("{0}: {1}", header.Key.Substring(PromptHeaderPrefix.Length), header.Value);
                absence.Notes = string.IsNullOrEmpty(absence.Notes) ? line : absence.Notes + "\n" + line;
            }
        }

        #endregion

        #region Absence details

        /// <summary>
        /// An absence that the caller may see: their own or one of the people they manage.
        /// </summary>
        private Absence VisibleAbsence(Call call, Guid absenceGuid)
        {
            Absence absence;
            if (!_absences.TryGetValue(absenceGuid, out absence))
                throw new Fault(404, "not_found", string.Format("No absence {0}", absenceGuid));
            CheckVisible(call, absence.PersonGuid, "Absence " + absenceGuid);
            return absence;
        }

        private AbsenceDetailsData Details(Call call, Absence absence)
        {
            var task = HeaderTask(call, absence.AbsenceGuid);
            return new AbsenceDetailsData
            {
                Absence = absence,
                AbsencePlanGuid = absence.AbsencePlanGuid,
                CanRequestDeletion = absence.Status == AbsenceStatus.Approved && absence.PersonGuid == call.Person.Guid,
                WorkflowState = task == null ? null : new AbsenceDetailsWorkflowState
                {
                    Actions = task.Actions,
                    InstanceGuid = task.Info.InstanceGuid,
                    TaskGuid = task.Info.TaskGuid,
                    ProcessName = task.Info.Name,
                    WorkflowType = task.Type == 'D' ? AbsenceWorkflowType.AbsenceDeletionRequest : AbsenceWorkflowType.AbsenceRequest,
                },
            };
        }

        /// <summary>
        /// The action of the caller's task that the x-cez-wf header names.
        /// </summary>
        private object InvokeDetailsAction(Call call, Absence absence, string actionCode)
        {
            var task = HeaderTask(call, absence.AbsenceGuid);
            var result = task == null
                ? new GenericResult(false, Messages("You have no open task for this absence"))
                : InvokeAction(call, task, actionCode);
            return new AbsenceDetailsInvokeActionResult { ActionResult = result, Data = Details(call, absence) };
        }

        /// <summary>
        /// Decides a request (approved or declined) or a deletion request (deleted, or approved
        /// again), and closes the task.
        /// </summary>
        private GenericResult Decide(Call call, WorkflowTask task, Absence absence, bool approve)
        {
            if (task.Type == 'D')
                absence.Status = approve ? AbsenceStatus.Deleted : AbsenceStatus.Approved;
            else
                absence.Status = approve ? AbsenceStatus.Approved : AbsenceStatus.Declined;
            KeepPromptResponses(call, absence);
            _tasks.Remove(task.Info.TaskGuid);
            if (absence.Status == AbsenceStatus.Deleted)
                _absences.Remove(absence.AbsenceGuid);
            return new GenericResult(true, null);
        }

        private object RequestDeletion(Call call, Absence absence)
        {
            if (absence.PersonGuid != call.Person.Guid || absence.Status != AbsenceStatus.Approved)
                throw new Fault(400, "invalid_request", "Only your own approved absence can be deleted");
            var manager = call.Person.ManagerGuid.HasValue ? PersonOf(call.Person.ManagerGuid.Value) : null;
            if (manager == null)
                throw new Fault(400, "invalid_request", "You have no manager to approve the deletion");
            absence.Status = AbsenceStatus.Deleting;
            OpenTask(Guid.NewGuid(), 'D', absence.AbsenceGuid, manager, call.Person, "Absence deletion request", ViewType.AbsenceDetails,
                AbsenceWorkflowActions.Approve, AbsenceWorkflowActions.Decline);
            return Details(call, absence);
        }

        #endregion

        #region Overview and calendar

        private object PlanAbsences(Call call, Guid absencePlanGuid)
        {
            var plan = PlanOf(absencePlanGuid);
            CheckVisible(call, plan.PersonGuid, "Absence plan " + absencePlanGuid);
            return _absences.Values.Where(a => a.AbsencePlanGuid == absencePlanGuid).OrderBy(a => a.StartDate).ToList();
        }

        /// <summary>
        /// Time taken is summed from the approved absences of each plan; remaining is awarded less
        /// taken.
        /// </summary>
        private object Summary(Call call, Guid personGuid)
        {
            var person = PersonOf(personGuid);
            CheckVisible(call, personGuid, "Person " + personGuid);
            var absences = _absences.Values.Where(a => a.PersonGuid == personGuid).OrderBy(a => a.StartDate).ToList();
            IEnumerable<Absence> Approved(AbsencePlan plan) => absences.Where(a => a.AbsencePlanGuid == plan.AbsencePlanGuid && a.Status == AbsenceStatus.Approved);

            return new AbsencesSummaryData
            {
                Person = person.Person,
                Absences = absences,
                AccruablePlans = person.AbsencePlans.Where(p => p.IsAccruable).Select(p =>
                {
                    var plan = Copy<AccruablePlan>(p);
                    var taken = Approved(p).Sum(a => a.TimeTaken ?? 0);
                    plan.CurrentAccrual = new Accrual { StartDate = p.StartDate, EndDate = p.EndDate, TimeAwarded = p.TimeAwarded, TimeTaken = taken, TimeRemaining = p.TimeAwarded - taken };
                    return plan;
                }).ToList(),
                NonAccruablePlans = person.AbsencePlans.Where(p => !p.IsAccruable).Select(p =>
                {
                    var plan = Copy<NonAccruablePlan>(p);
                    plan.TimeTaken = Approved(p).Sum(a => a.TimeTaken ?? 0);
                    plan.TotalEpisodes = Approved(p).Count();
                    return plan;
                }).ToList(),
            };
        }

        /// <summary>
        /// One entry per day of each requested, approved or deleting absence within the range.
        /// </summary>
        private object Calendar(DateTime startDate, DateTime endDate)
        {
            var entries = new List<CalendarEntry>();
            foreach (var absence in _absences.Values.Where(a => a.Status != AbsenceStatus.Draft && a.Status != AbsenceStatus.Declined).OrderBy(a => a.StartDate))
            {
                for (var day = Max(absence.StartDate.Date, startDate.Date); day <= Min(absence.EndDate.Date, endDate.Date); day = day.AddDays(1))
                {
                    var first = day == absence.StartDate.Date;
                    var last = day == absence.EndDate.Date;
                    entries.Add(new CalendarEntry
                    {
                        Absence = absence,
                        Date = day,
                        StartTimeOfDay = first ? absence.StartTimeOfDay : TimeOfDay.Start,
                        EndTimeOfDay = last ? absence.EndTimeOfDay : TimeOfDay.End,
                        StartTime = first ? absence.StartTime : null,
                        EndTime = last ? absence.EndTime : null,
                    });
                }
            }
            return entries;
        }

        private static DateTime Max(DateTime a, DateTime b)
        {
            return a > b ? a : b;
        }

        private static DateTime Min(DateTime a, DateTime b)
        {
            return a < b ? a : b;
        }

        private object AddFilter(Call call, CalendarFilter filter)
        {
            filter.FilterGuid = Guid.NewGuid();
            filter.UserGuid = call.Person.UserGuid;
            filter.HasOwner = true;
            _filters[filter.FilterGuid] = filter;
            return new CalendarAddFilterPayload { Success = true, FilterGuid = filter.FilterGuid };
        }

        private object SaveFilter(Call call, CalendarFilter filter)
        {
            CalendarFilter stored;
            if (!_filters.TryGetValue(filter.FilterGuid, out stored) || stored.UserGuid != call.Person.UserGuid)
                return new CalendarSaveFilterPayload { Success = false, Messages = Messages(string.Format("You have no filter {0}", filter.FilterGuid)) };
            filter.UserGuid = call.Person.UserGuid;
            filter.HasOwner = true;
            _filters[filter.FilterGuid] = filter;
            return new CalendarSaveFilterPayload { Success = true };
        }

        #endregion
    }
}
