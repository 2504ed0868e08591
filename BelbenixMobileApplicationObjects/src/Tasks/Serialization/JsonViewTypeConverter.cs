/*
 * Converts ViewType to and from upper-case JSON codes through the FromJson and ToJson overrides of
 * the JsonEnumConverter base. Each of the four named views maps to its own code in both
 * directions, while any other code reads as Other and is written back as "OTHER", so an unknown
 * view's original code is lost.
 */
using Belbenix.Mobile.Serialization;
using System;

namespace Belbenix.Mobile.ApplicationObjects.Tasks.Serialization
{
    /// <summary>
    /// Lenient: unknown codes read as Other instead of failing.
    /// </summary>
    public class JsonViewTypeConverter : JsonEnumConverter<ViewType>
    {
        protected override ViewType FromJson(string jsonValue)
        {
            // Upper-casing first makes matching case-insensitive, so "timesheet" gives Timesheet.
            // A null value throws NullReferenceException here.
            switch (jsonValue.ToUpperInvariant())
            {
                case "ABSENCE_DETAILS":
                    return ViewType.AbsenceDetails;
                case "TOIL_DETAILS":
                    return ViewType.ToilDetails;
                // The code reads "MYABSENCE_DETAILS" while the member is MyAbsences, and ToJson
                // writes this same code back.
                case "MYABSENCE_DETAILS":
                    return ViewType.MyAbsences;
                case "TIMESHEET":
                    return ViewType.Timesheet;
                default:
                    return ViewType.Other;
            }
        }

        /// <summary>
        /// Other and any unlisted value are written as "OTHER".
        /// </summary>
        protected override string ToJson(ViewType value)
        {
            switch (value)
            {
                case ViewType.AbsenceDetails:
                    return "ABSENCE_DETAILS";
                case ViewType.ToilDetails:
                    return "TOIL_DETAILS";
                case ViewType.MyAbsences:
                    return "MYABSENCE_DETAILS";
                case ViewType.Timesheet:
                    return "TIMESHEET";
                default:
                    return "OTHER";
            }
        }
    }
}
