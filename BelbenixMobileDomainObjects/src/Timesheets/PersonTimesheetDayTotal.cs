/*
 * Totals one timesheet's hours for a single EntryDate, in whole hours plus minutes and as a
 * decimal. A second Validation set holds the same three figures. Flags mark non-working days, bank
 * holidays and half-day bank holidays.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Timesheets
{
    public class PersonTimesheetDayTotal
    {
        public Guid TSPersonTimesheetGuid { get; set; }

        public DateTime EntryDate { get; set; }

        public int? TotalWholeHoursDay { get; set; }

        public int? TotalMinutesDay { get; set; }

        public decimal? TotalHoursDay { get; set; }

        public int? TotalWholeHoursDayValidation { get; set; }

        public int? TotalMinutesDayValidation { get; set; }

        public decimal? TotalHoursDayValidation { get; set; }

        public string TranslatedDayOfWeek { get; set; }

        public bool IsNonWorkingDay { get; set; }

        public bool IsBankHoliday { get; set; }

        public bool IsHalfDayBankHoliday { get; set; }

        public bool IsFlexibleWTP { get; set; }

        public string BankHolidayCodePartDayDescription { get; set; }
    }
}
