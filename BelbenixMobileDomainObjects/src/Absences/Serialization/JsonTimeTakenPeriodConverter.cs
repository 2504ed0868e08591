/*
 * Converts TimeTakenPeriod to and from the two-letter codes CY and RY, comparing the incoming code
 * in upper case. Only these two values round-trip, and anything else in either direction throws
 * JsonSerializationException naming the bad code or value.
 */
using System;
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.DomainObjects.Absences.Serialization
{
    public class JsonTimeTakenPeriodConverter : JsonEnumConverter<TimeTakenPeriod>
    {
        protected override TimeTakenPeriod FromJson(string jsonValue)
        {
            switch (jsonValue.ToUpperInvariant())
			{
				case "CY":
					return TimeTakenPeriod.CalendarYear;
				case "RY":
					return TimeTakenPeriod.RollingYear;
				default:
					throw new JsonSerializationException(string.Format("Invalid time taken period code '{0}'", jsonValue));
			}
        }

        protected override string ToJson(TimeTakenPeriod value)
        {
            switch (value)
			{
				case TimeTakenPeriod.CalendarYear:
					return "CY";
				case TimeTakenPeriod.RollingYear:
					return "RY";
				default:
					throw new JsonSerializationException(string.Format("Invalid time taken period '{0}'", value));
			}
        }
    }
}
