/*
 * Converts TimeUnit to and from the codes H, D and W, and accepts lower-case input such as "d",
 * which reads as Day. Unknown codes and unlisted enum values throw JsonSerializationException.
 */
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.DomainObjects.Absences.Serialization
{
	public class JsonTimeUnitConverter : JsonEnumConverter<TimeUnit>
	{
		protected override TimeUnit FromJson(string jsonValue)
		{
			switch (jsonValue.ToUpperInvariant())
			{
				case "H":
					return TimeUnit.Hour;
				case "D":
					return TimeUnit.Day;
				case "W":
					return TimeUnit.Week;
				default:
					throw new JsonSerializationException(string.Format("Invalid time unit code '{0}'", jsonValue));
			}
		}

		protected override string ToJson(TimeUnit value)
		{
			switch (value)
			{
				case TimeUnit.Hour:
					return "H";
				case TimeUnit.Day:
					return "D";
				case TimeUnit.Week:
					return "W";
				default:
					throw new JsonSerializationException(string.Format("Invalid time unit '{0}'", value));
			}
		}
	}
}
