/*
 * Carries the inputs for adding a timesheet: the person, the person's timesheet plan, the plan
 * type and the date. All of them are fixed at construction and read-only afterwards.
 */
using System;

namespace Belbenix.Mobile.ApplicationObjects.Timesheets
{
    public class AddTimesheetParameter
    {
        private readonly Guid _personGuid;
        private readonly DateTime _timesheetDate;
        private readonly Guid _timesheetPersonPlanGuid;
        private readonly Guid _planTypeGuid;

        /// <summary>
        /// The argument order differs from the field order, with the date last after the plan type.
        /// Three of the arguments are Guids, so passing them out of order still compiles.
        /// </summary>
        public AddTimesheetParameter(Guid personGuid, Guid timesheetPersonPlanGuid, Guid planTypeGuid, DateTime timesheetDate)
        {
            _personGuid = personGuid;
            _timesheetDate = timesheetDate;
            _timesheetPersonPlanGuid = timesheetPersonPlanGuid;
            _planTypeGuid = planTypeGuid;
        }

        public Guid PersonGuid { get { return _personGuid; } }
        /// <summary>
        /// The DateTime is stored exactly as passed, with its Kind unchanged.
        /// </summary>
        public DateTime TimesheetDate { get { return _timesheetDate; } }
        public Guid TimesheetPersonPlanGuid { get { return _timesheetPersonPlanGuid; } }
        public Guid PlanTypeGuid { get { return _planTypeGuid; } }
    }
}
