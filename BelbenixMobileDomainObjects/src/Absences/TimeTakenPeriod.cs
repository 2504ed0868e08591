/*
 * Periods for counting time taken; Newtonsoft.Json reads and writes them through the attached
 * converter.
 */
using Belbenix.Mobile.DomainObjects.Absences.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.DomainObjects.Absences
{
    [JsonConverter(typeof(JsonTimeTakenPeriodConverter))]
    public enum TimeTakenPeriod
    {
        CalendarYear = 0,
        RollingYear = 1
    }
}
