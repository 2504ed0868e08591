// Stand-in for the Belbenix web service: timesheets, their totals and their pinned activities.
using System;
using System.Collections.Generic;
using System.Linq;
using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.DomainObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;

namespace Belbenix.WebService.StandIn
{
    public sealed partial class StandIn
    {
        private const string SubmitTimesheet = "SUBMIT";

        private readonly Dictionary<Guid, PersonTimesheet> _timesheets = new();
        private readonly Dictionary<Guid, Guid> _timesheetInstances = new();
        private readonly Dictionary<Guid, List<TimesheetActivityEntryType>> _pins = new();

        private void MapTimesheets()
        {
            On("GET", "GetMyTimesheets", (c, a) => c.Person.TimesheetPlans.Select(p =>
            {
                var plan = Copy<PersonTimesheetPlan>(p);
                plan.Timesheets = _timesheets.Values.Where(t => t.TSPersonPlanGuid == p.PersonPlanGuid).OrderByDescending(t => t.EffectiveFrom)
                    .Select(t => new PersonTimesheetLite
                    {
                        PersonTimesheetGuid = t.TSPersonTimesheetGuid,
                        PersonPlanGuid = t.TSPersonPlanGuid,
                        StartDate = t.EffectiveFrom,
                        EndDate = t.EffectiveTo,
                        TimesheetStatus = t.TranslatedStatusDescription,
                        WorkflowInstanceGuid = _timesheetInstances[t.TSPersonTimesheetGuid],
                    }).ToList();
                return plan;
            }).ToList());
            On("POST", "AddTimesheet", (c, a) => AddTimesheet(c, c.Read<AddTimesheetParameter>()));
            On("GET", "GetTimesheet/*", (c, a) => WithTotals(TimesheetOf(c, ParseGuid(a[0])), HeaderTask(c, ParseGuid(a[0]))));
            On("POST", "SaveTimesheet/*/*", (c, a) => SaveTimesheet(c, TimesheetTask(c, a[0], a[1]), c.Read<PersonTimesheet>()));
            On("GET", "GetTimesheetTotals/*", (c, a) => Totals(TimesheetOf(c, ParseGuid(a[0]))));
            On("GET", "GetWorkflowTimesheetTotals/*/*", (c, a) => Totals(_timesheets[TimesheetTask(c, a[0], a[1]).SubjectGuid]));
            On("GET", "GetWorkflowTimesheetTotalsFallback/*/*", (c, a) => FallbackTotals(c, ParseGuid(a[0]), ParseGuid(a[1])));
            foreach (var variant in new[] { "", "Duration" })
            {
                On("GET", "Get" + variant + "TimesheetActivities/*", (c, a) => new GetTimesheetActivitiesPayload { ActivityEntryTypes = Pins(TimesheetOf(c, ParseGuid(a[0]))) });
                On("POST", "Add" + variant + "TimesheetActivities", (c, a) => PinActivities(c, c.Read<AddTimesheetActivitiesParameter>()));
            }
            On("POST", "UnpinTimesheetActivities", (c, a) => UnpinActivities(c, c.Read<UnpinTimesheetActivitiesParameter>()));
        }

        /// <summary>
        /// A timesheet that the caller may see: their own or one of the people they manage.
        /// </summary>
        private PersonTimesheet TimesheetOf(Call call, Guid timesheetGuid)
        {
            PersonTimesheet timesheet;
            if (!_timesheets.TryGetValue(timesheetGuid, out timesheet))
                throw new Fault(404, "not_found", string.Format("No timesheet {0}", timesheetGuid));
            CheckVisible(call, timesheet.PersonGuid, "Timesheet " + timesheetGuid);
            return timesheet;
        }

        private WorkflowTask TimesheetTask(Call call, string instance, string task)
        {
            var found = TaskOf(call, ParseOptionalGuid(instance), ParseOptionalGuid(task));
            if (found == null || found.Type != 'T')
                throw new Fault(404, "not_found", string.Format("No open timesheet task {0}/{1} of yours", instance, task));
            return found;
        }

        /// <summary>
        /// A timesheet for the week, Monday to Sunday, that holds the date, with a workflow task
        /// for its owner.
        /// </summary>
        private object AddTimesheet(Call call, AddTimesheetParameter parameter)
        {
            var plan = call.Person.TimesheetPlans.FirstOrDefault(p => p.PersonPlanGuid == parameter.TimesheetPersonPlanGuid);
            if (plan == null)
                throw new Fault(404, "not_found", string.Format("You have no timesheet plan {0}", parameter.TimesheetPersonPlanGuid));
            var from = parameter.TimesheetDate.Date.AddDays(-(((int)parameter.TimesheetDate.DayOfWeek + 6) % 7));
            if (_timesheets.Values.Any(t => t.TSPersonPlanGuid == plan.PersonPlanGuid && t.EffectiveFrom == from))
                return new AddTimesheetPayload(false, Messages(string.Format("The week of {0:d MMM yyyy} has a timesheet already", from)), Guid.Empty, Guid.Empty);

            var timesheet = new PersonTimesheet
            {
                PersonGuid = call.Person.Guid,
                TSPlanTypeGuid = plan.PlanTypeGuid,
                TSPersonPlanGuid = plan.PersonPlanGuid,
                EffectiveFrom = from,
                EffectiveTo = from.AddDays(6),
                TranslatedTSPlanTypeName = plan.Name,
                TranslatedStatusDescription = "Open",
                TSPersonTimesheetGuid = Guid.NewGuid(),
                TimesheetDetails = new List<PersonTimesheetDetail>(),
                FormattedName = call.Person.Person.FormattedName,
            };
            var instanceGuid = Guid.NewGuid();
            _timesheets[timesheet.TSPersonTimesheetGuid] = timesheet;
            _timesheetInstances[timesheet.TSPersonTimesheetGuid] = instanceGuid;
            OpenTask(instanceGuid, 'T', timesheet.TSPersonTimesheetGuid, call.Person, call.Person, "Timesheet", ViewType.Timesheet, SubmitTimesheet);
            return new AddTimesheetPayload(true, null, timesheet.TSPersonTimesheetGuid, instanceGuid);
        }

        /// <summary>
        /// The timesheet with its totals; with the caller's open task for it, its actions too.
        /// </summary>
        private PersonTimesheet WithTotals(PersonTimesheet timesheet, WorkflowTask task)
        {
            var totals = Totals(timesheet);
            timesheet.TimesheetDayTotals = totals.TimesheetDayTotals;
            timesheet.TotalHoursWeek = totals.TotalHoursWeek;
            timesheet.TotalWholeHoursWeek = totals.TotalWholeHoursWeek;
            timesheet.TotalMinutesWeek = totals.TotalMinutesWeek;
            timesheet.CanAdd = timesheet.CanEdit = timesheet.CanDelete = task != null && task.SubjectGuid == timesheet.TSPersonTimesheetGuid;
            timesheet.WorkflowActions = timesheet.CanEdit
                ? task.Actions.Select((name, i) => new TimesheetWorkflowAction { ActionId = task.Info.TaskGuid, ActionName = name, Rank = i + 1 }).ToList()
                : new List<TimesheetWorkflowAction>();
            return timesheet;
        }

        private object SaveTimesheet(Call call, WorkflowTask task, PersonTimesheet sent)
        {
            var timesheet = _timesheets[task.SubjectGuid];
            var details = sent.TimesheetDetails ?? new List<PersonTimesheetDetail>();
            var outside = details.Where(d => d.EntryDate.Date < timesheet.EffectiveFrom || d.EntryDate.Date > timesheet.EffectiveTo).ToList();
            if (outside.Count > 0)
                return new SavePersonTimesheetPayload { Success = false, Messages = Messages(string.Format("The entry of {0:d MMM yyyy} is outside the timesheet's dates", outside[0].EntryDate)) };

            foreach (var detail in details)
            {
                detail.TSPersonTimesheetGuid = timesheet.TSPersonTimesheetGuid;
                detail.TSPersonTimesheetDetailGuid = detail.TSPersonTimesheetDetailGuid ?? Guid.NewGuid();
                detail.TranslatedEntryTypeDescription = EntryTypeName(detail.TSEntryTypeCodeGuid);
            }
            timesheet.TimesheetDetails = details;
            return new SavePersonTimesheetPayload { PersonTimesheet = WithTotals(timesheet, task), Success = true };
        }

        private string EntryTypeName(Guid? entryTypeGuid)
        {
            return _seed.EntryTypes.Where(e => e.Guid == entryTypeGuid).Select(e => e.Description).FirstOrDefault();
        }

        #region Totals

        /// <summary>
        /// An entry's hours: its decimal duration, else its duration as a time of day, else the
        /// span from its start to its end.
        /// </summary>
        private static decimal Hours(PersonTimesheetDetail detail)
        {
            if (detail.DurationAsDecimal.HasValue)
                return detail.DurationAsDecimal.Value;
            if (detail.Duration.HasValue)
                return (decimal)detail.Duration.Value.TimeOfDay.TotalHours;
            if (detail.TimeStart.HasValue && detail.TimeEnd.HasValue)
                return (decimal)(detail.TimeEnd.Value - detail.TimeStart.Value).TotalHours;
            return 0;
        }

        private static (int WholeHours, int Minutes) Split(decimal hours)
        {
            var whole = (int)Math.Floor(hours);
            return (whole, (int)Math.Round((hours - whole) * 60));
        }

        private PersonTimesheetTotals Totals(PersonTimesheet timesheet)
        {
            var details = timesheet.TimesheetDetails;
            var week = details.Sum(Hours);
            var instanceGuid = _timesheetInstances[timesheet.TSPersonTimesheetGuid];
            var totals = new PersonTimesheetTotals
            {
                TSEntryFormatCode = timesheet.TSEntryFormatCode,
                EffectiveFrom = timesheet.EffectiveFrom,
                EffectiveTo = timesheet.EffectiveTo,
                TranslatedTSPlanTypeName = timesheet.TranslatedTSPlanTypeName,
                TranslatedStatusDescription = timesheet.TranslatedStatusDescription,
                TSPersonTimesheetGuid = timesheet.TSPersonTimesheetGuid,
                TotalHoursWeek = week,
                TotalWholeHoursWeek = Split(week).WholeHours,
                TotalMinutesWeek = Split(week).Minutes,
                TimesheetDayTotals = new List<PersonTimesheetDayTotal>(),
                TimesheetEntryTypes = details.GroupBy(d => d.TSEntryTypeCodeGuid).Select(g => new PersonTimesheetEntryType
                {
                    TSPersonTimesheetGuid = timesheet.TSPersonTimesheetGuid,
                    TSEntryTypeCodeGuid = g.Key,
                    TSEntryTypeName = EntryTypeName(g.Key),
                    TotalHours = g.Sum(Hours),
                    TotalWholeHours = Split(g.Sum(Hours)).WholeHours,
                    TotalMinutes = Split(g.Sum(Hours)).Minutes,
                }).ToList(),
                WorkflowTaskId = _tasks.Values.Where(t => t.Info.InstanceGuid == instanceGuid).Select(t => (Guid?)t.Info.TaskGuid).FirstOrDefault(),
                FormattedName = timesheet.FormattedName,
            };
            for (var day = timesheet.EffectiveFrom; day <= timesheet.EffectiveTo; day = day.AddDays(1))
            {
                var hours = details.Where(d => d.EntryDate.Date == day).Sum(Hours);
                totals.TimesheetDayTotals.Add(new PersonTimesheetDayTotal
                {
                    TSPersonTimesheetGuid = timesheet.TSPersonTimesheetGuid,
                    EntryDate = day,
                    TotalHoursDay = hours,
                    TotalWholeHoursDay = Split(hours).WholeHours,
                    TotalMinutesDay = Split(hours).Minutes,
                    TranslatedDayOfWeek = day.DayOfWeek.ToString(),
                    IsNonWorkingDay = day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday,
                });
            }
            return totals;
        }

        /// <summary>
        /// The totals of the given timesheet, when it belongs to the workflow instance.
        /// </summary>
        private object FallbackTotals(Call call, Guid instanceGuid, Guid timesheetGuid)
        {
            var timesheet = TimesheetOf(call, timesheetGuid);
            if (_timesheetInstances[timesheetGuid] != instanceGuid)
                throw new Fault(404, "not_found", string.Format("Timesheet {0} is not in workflow {1}", timesheetGuid, instanceGuid));
            return Totals(timesheet);
        }

        #endregion

        #region Activities

        private List<TimesheetActivityEntryType> Pins(PersonTimesheet timesheet)
        {
            List<TimesheetActivityEntryType> pins;
            if (!_pins.TryGetValue(timesheet.TSPersonTimesheetGuid, out pins))
                _pins[timesheet.TSPersonTimesheetGuid] = pins = new List<TimesheetActivityEntryType>();
            return pins;
        }

        private static bool SameActivity(TimesheetActivityEntryType a, TimesheetActivityEntryType b)
        {
            return a.TimesheetActivityGuid == b.TimesheetActivityGuid && a.EntryTypeGuid == b.EntryTypeGuid;
        }

        /// <summary>
        /// Pins the seed activities that the parameter names; an unknown one pins nothing.
        /// </summary>
        private object PinActivities(Call call, AddTimesheetActivitiesParameter parameter)
        {
            var pins = Pins(TimesheetOf(call, parameter.TimesheetGuid));
            var sent = parameter.ActivityEntryTypes ?? new List<TimesheetActivityEntryType>();
            var unknown = sent.FirstOrDefault(s => !_seed.Activities.Any(a => SameActivity(a, s)));
            if (unknown != null)
                return new GenericPayload { Success = false, Messages = Messages(string.Format("No activity {0} with entry type {1}", unknown.TimesheetActivityGuid, unknown.EntryTypeGuid)) };
            foreach (var activity in _seed.Activities.Where(a => sent.Any(s => SameActivity(a, s)) && !pins.Any(p => SameActivity(a, p))))
            {
                var pin = Copy<TimesheetActivityEntryType>(activity);
                pin.PersonActivityGuid = Guid.NewGuid();
                pin.PersonActivityEntryTypeGuid = Guid.NewGuid();
                pins.Add(pin);
            }
            return new GenericPayload { Success = true };
        }

        private object UnpinActivities(Call call, UnpinTimesheetActivitiesParameter parameter)
        {
            var pins = Pins(TimesheetOf(call, parameter.TimesheetGuid));
            var sent = parameter.ActivityEntryTypes?.Values.ToList() ?? new List<TimesheetActivityEntryType>();
            var removed = pins.RemoveAll(p => sent.Any(s => SameActivity(p, s)));
            if (removed < sent.Count)
                return new GenericPayload { Success = false, Messages = Messages("Some of the activities were not pinned") };
            return new GenericPayload { Success = true };
        }

        #endregion
    }
}
