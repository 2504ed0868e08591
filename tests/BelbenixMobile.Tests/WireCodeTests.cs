/*
 * Checks that enum-typed properties on the data classes read and write their short wire codes
 * through Json.NET. AssertCodes handles one property of one type: it deserializes one-property
 * JSON for each code, compares the value, serializes the object again and checks the code is
 * written back. An unknown code must fail. Absence, Toil and workflow-type enums have no fallback.
 * Null statuses must survive both ways. Task enums read unknown codes as Other.
 */
using Belbenix.Mobile.ApplicationObjects.Absences;
using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.ApplicationObjects.Toil;
using Belbenix.Mobile.DomainObjects.Absences;
using Newtonsoft.Json;
using Xunit;
using ToilObject = Belbenix.Mobile.DomainObjects.Toil.Toil;
using ToilStatus = Belbenix.Mobile.DomainObjects.Toil.ToilStatus;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Every enum is read and written as its wire code through the data classes.
    /// </summary>
    public class WireCodeTests
    {
        /// <summary>
        /// Reads each code (in lower case, as reading ignores case) into the property, checks the
        /// value, writes it back as the upper-case code, and checks that an unknown code fails.
        /// </summary>
        private static void AssertCodes<TObject, TEnum>(string property, Func<TObject, object> read, params (string Code, TEnum Value)[] codes)
            where TEnum : struct, Enum
        {
            // The code list must cover every member of the enum, so adding a member without a code
            // fails here.
            Assert.Equal(Enum.GetValues<TEnum>().Length, codes.Length);
            foreach (var (code, value) in codes)
            {
                // The code is sent in lower case, so the value only comes back if reading ignores
                // case.
                var data = JsonConvert.DeserializeObject<TObject>($"{{\"{property}\":\"{code.ToLowerInvariant()}\"}}");
                Assert.Equal(value, read(data));
                // Writing produces the code exactly as listed, in upper case.
                Assert.Contains($"\"{property}\":\"{code}\"", JsonConvert.SerializeObject(data));
            }
            // "XX" is no listed code, so Json.NET must reject it.
            Assert.Throws<JsonSerializationException>(() => JsonConvert.DeserializeObject<TObject>($"{{\"{property}\":\"XX\"}}"));
        }

        [Fact]
        public void AbsenceCodes()
        {
            AssertCodes<Absence, AbsenceStatus>("Status", a => a.Status, ("R", AbsenceStatus.Draft), ("AP", AbsenceStatus.ApprovalPending),
                ("A", AbsenceStatus.Approved), ("D", AbsenceStatus.Declined), ("DAP", AbsenceStatus.Deleting), ("DEL", AbsenceStatus.Deleted));
            AssertCodes<Absence, TimeOfDay>("StartTimeOfDay", a => a.StartTimeOfDay, ("S", TimeOfDay.Start), ("M", TimeOfDay.Middle),
                ("E", TimeOfDay.End), ("O", TimeOfDay.Other));
            AssertCodes<Absence, TimeUnit>("TimeUnit", a => a.TimeUnit, ("D", TimeUnit.Day), ("H", TimeUnit.Hour), ("W", TimeUnit.Week));
            AssertCodes<NonAccruablePlan, TimeTakenPeriod>("TimeTakenPeriod", p => p.TimeTakenPeriod,
                ("CY", TimeTakenPeriod.CalendarYear), ("RY", TimeTakenPeriod.RollingYear));

            // A JSON null must stay null in the property and be written back as null, not as a
            // code.
            var absence = JsonConvert.DeserializeObject<Absence>("{\"Status\":null}");
            Assert.Null(absence.Status);
            Assert.Contains("\"Status\":null", JsonConvert.SerializeObject(absence));
        }

        [Fact]
        public void ToilCodes()
        {
            // Toil statuses use the same codes as absence statuses.
            AssertCodes<ToilObject, ToilStatus>("Status", t => t.Status, ("R", ToilStatus.Draft), ("AP", ToilStatus.ApprovalPending),
                ("A", ToilStatus.Approved), ("D", ToilStatus.Declined), ("DAP", ToilStatus.Deleting), ("DEL", ToilStatus.Deleted));
            AssertCodes<ToilDetailsWorkflowState, ToilWorkflowType>("WorkflowType", s => s.WorkflowType,
                ("A", ToilWorkflowType.ToilRequest), ("D", ToilWorkflowType.ToilDeletionRequest));
            Assert.Null(JsonConvert.DeserializeObject<ToilObject>("{\"Status\":null}").Status);
        }

        [Fact]
        public void WorkflowTypeCodes()
        {
            AssertCodes<AbsenceDetailsWorkflowState, AbsenceWorkflowType>("WorkflowType", s => s.WorkflowType,
                ("A", AbsenceWorkflowType.AbsenceRequest), ("D", AbsenceWorkflowType.AbsenceDeletionRequest));
        }

        /// <summary>
        /// Task codes have a fallback: an unknown code reads as Other instead of failing.
        /// </summary>
        [Fact]
        public void TaskCodes()
        {
            // Task codes are read regardless of case, as with the other enums.
            var task = JsonConvert.DeserializeObject<UserTaskInfo>("{\"FocusEntityType\":\"person\",\"ViewType\":\"absence_details\"}");
            Assert.Equal(FocusEntityType.Person, task.FocusEntityType);
            Assert.Equal(ViewType.AbsenceDetails, task.ViewType);
            // The comma after the code shows PERSON is the whole value, not a prefix.
            Assert.Contains("\"FocusEntityType\":\"PERSON\",", JsonConvert.SerializeObject(task));
            // Each ViewType is written as its code and read back to the same value.
            foreach (var (code, value) in new[] { ("TOIL_DETAILS", ViewType.ToilDetails), ("MYABSENCE_DETAILS", ViewType.MyAbsences), ("TIMESHEET", ViewType.Timesheet), ("OTHER", ViewType.Other) })
            {
                task.ViewType = value;
                Assert.Contains($"\"ViewType\":\"{code}\"", JsonConvert.SerializeObject(task));
                Assert.Equal(value, JsonConvert.DeserializeObject<UserTaskInfo>(JsonConvert.SerializeObject(task)).ViewType);
            }

            // TEAM is no known FocusEntityType code, so it reads as Other instead of failing; a
            // null ViewType stays null.
            task = JsonConvert.DeserializeObject<UserTaskInfo>("{\"FocusEntityType\":\"TEAM\",\"ViewType\":null}");
            Assert.Equal(FocusEntityType.Other, task.FocusEntityType);
            Assert.Null(task.ViewType);
            // The fallback is not kept on write: the original TEAM is lost, and OTHER is written.
            Assert.Contains("\"FocusEntityType\":\"OTHER\",", JsonConvert.SerializeObject(task));
            Assert.Contains("\"ViewType\":null", JsonConvert.SerializeObject(task));
        }
    }
}
