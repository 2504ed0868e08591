/*
 * Units for absence amounts, with fixed numeric values; JSON goes through a custom converter.
 */
using Belbenix.Mobile.DomainObjects.Absences.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.DomainObjects.Absences
{
    [JsonConverter(typeof(JsonTimeUnitConverter))]
    public enum TimeUnit
    {
        Day = 0,
        Hour = 1,
        Week = 2
    }
}
