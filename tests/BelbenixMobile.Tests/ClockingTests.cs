/*
 * Runs a clocking day through the runtime proxies twice. One run has the employee clocking for
 * themselves; the other has a verified kiosk acting for a person looked up by code. Each run goes
 * clock in, start break, end break, clock out. The details call in between shows the open record
 * and its breaks, and returns null once the record is closed. Kiosk calls carry the object
 * returned by device verification, so verification must come first.
 */
using DeviceVerificationParameter = Belbenix.Mobile.ApplicationObjects.Clocking.DeviceVerificationParameter;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.WebService.Clocking;
using Belbenix.Mobile.WebService.People;
using Belbenix.Mobile.Webservice.Client.Runtime.Clocking;
using Belbenix.Mobile.Webservice.Clocking;
using Xunit;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Self-service clocking and the kiosk.
    /// </summary>
    public class ClockingTests : ServiceTest
    {
        /// <summary>
        /// The break type expected when a break is started without naming one.
        /// </summary>
        private static readonly Guid Lunch = Guid.Parse("b7000000-0000-0000-0000-000000000001");

        [Fact]
        public async Task SelfServiceDayOpensBreaksAndClosesTheRecord()
        {
            var anna = await SignInAsync("anna");
            var none = CancellationToken.None;
            // Fetching the plan for the employee's own GUID needs no device verification.
            var plan = await new RuntimeGetPersonPlanWithoutVerificationProxy(anna).InvokeAsync(Anna, none);
            Assert.Equal("Anna Berg", plan.PersonName);
            Assert.True(plan.CanTakeBreaks);
            var breakTypes = await new RuntimeGetBreakTypesProxy(anna).InvokeAsync(1033, none);
            Assert.Equal(new[] { "Lunch", "Rest" }, breakTypes.Select(t => t.CodeDescription));

            var clockIn = DateTime.UtcNow.Date.AddHours(8);
            // Clock-in is today at 08:00 UTC with the time zone named UTC, and the details must
            // return exactly that value.
            Assert.True((await new RuntimeClockInSelfProxy(anna).InvokeAsync(new ClockInClockOutDetails { ClockInDateTime = clockIn, TimeZone = "UTC" }, none)).Success);
            // The break request names no type, yet the details then show a Lunch break with no end
            // time.
            Assert.True((await new RuntimeStartBreakSelfProxy(anna).InvokeAsync(new ClockInClockOutDetails(), none)).Success);
            var onBreak = await new RuntimeClockingDetailsProxy(anna).InvokeAsync(Anna, none);
            Assert.Equal(clockIn, onBreak.ClockInDateTime);
            Assert.Equal(plan.PersonPlanGuid, onBreak.PersonPlanGuid);
            Assert.Equal(Lunch, onBreak.ClockInOutBreaksDetails.Single().BreakTypeGuid);
            Assert.Null(onBreak.ClockInOutBreaksDetails.Single().BreakEndTime);

            Assert.True((await new RuntimeEndBreakSelfProxy(anna).InvokeAsync(new ClockInClockOutDetails(), none)).Success);
            // Ending the break fills in the end time of the same single break.
            Assert.NotNull((await new RuntimeClockingDetailsProxy(anna).InvokeAsync(Anna, none)).ClockInOutBreaksDetails.Single().BreakEndTime);
            Assert.True((await new RuntimeClockOutSelfProxy(anna).InvokeAsync(new ClockInClockOutDetails(), none)).Success);
            // After clock-out no open record remains, so the details call returns null.
            Assert.Null(await new RuntimeClockingDetailsProxy(anna).InvokeAsync(Anna, none));
        }

        [Fact]
        public async Task KioskVerifiedByTheTenantCodeClocksAPersonFoundByCode()
        {
            var kiosk = await SignInAsync("mark");
            var none = CancellationToken.None;
            // The kiosk sends its unique code and device id. The verification it gets back is
            // checked, then passed with every later kiosk call.
            var verification = await new RuntimeDeviceVerificationProxy(kiosk).InvokeAsync(new DeviceVerificationParameter { UniqueCode = "KIOSK-4711", DeviceId = "lobby" }, none);
            await new RuntimeCheckVerificationProxy(kiosk).InvokeAsync(verification, none);
            // The person plan is found by the code 1001 and belongs to Anna.
            var plan = await new RuntimeGetPersonPlanProxy(kiosk).InvokeAsync(new GetPersonPlanParameter("1001", 1, verification), none);
            Assert.Equal(Anna, plan.PersonGuid);

            // One details object, identified only by person and plan GUIDs, is reused for all four
            // kiosk actions.
            var details = new ClockInClockOutDetails { PersonGuid = plan.PersonGuid, PersonPlanGuid = plan.PersonPlanGuid };
            Assert.True((await new RuntimeClockInKioskProxy(kiosk).InvokeAsync(new ClockInClockOutKioskParameter(details, verification), none)).Success);
            Assert.True((await new RuntimeStartBreakKioskProxy(kiosk).InvokeAsync(new ClockInClockOutKioskParameter(details, verification), none)).Success);
            Assert.True((await new RuntimeEndBreakKioskProxy(kiosk).InvokeAsync(new ClockInClockOutKioskParameter(details, verification), none)).Success);
            // One start and one end leave exactly one recorded break.
            Assert.Single((await new RuntimeClockingDetailsProxy(kiosk).InvokeAsync(Anna, none)).ClockInOutBreaksDetails);
            Assert.True((await new RuntimeClockOutKioskProxy(kiosk).InvokeAsync(new ClockInClockOutKioskParameter(details, verification), none)).Success);
            Assert.Null(await new RuntimeClockingDetailsProxy(kiosk).InvokeAsync(Anna, none));
        }
    }
}
