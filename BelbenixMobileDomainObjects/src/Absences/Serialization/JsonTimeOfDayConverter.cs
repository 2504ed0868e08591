/*
 * Converts TimeOfDay to and from the one-letter codes S, M, E and O, and matches input without
 * regard to case. Any other code, or an enum value outside the four, such as a cast integer,
 * throws JsonSerializationException.
 */
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;
using System;

namespace Belbenix.Mobile.DomainObjects.Absences.Serialization
{
	public class JsonTimeOfDayConverter : JsonEnumConverter<TimeOfDay>
	{
		protected override TimeOfDay FromJson(string jsonValue)
		{
			switch (jsonValue.ToUpperInvariant())
			{
				case "S":
					return TimeOfDay.Start;
				case "M":
					return TimeOfDay.Middle;
				case "E":
					return TimeOfDay.End;
				case "O":
					return TimeOfDay.Other;
				default:
					throw new JsonSerializationException(string.Format("Invalid time of day code '{0}'", jsonValue));
			}
		}

		protected override string ToJson(TimeOfDay value)
		{
			switch (value)
			{
				case TimeOfDay.Start:
					return "S";
				case TimeOfDay.Middle:
					return "M";
				case TimeOfDay.End:
					return "E";
				case TimeOfDay.Other:
					return "O";
				default:
					throw new JsonSerializationException(string.Format("Invalid time of day '{0}'", value));
			}
		}
	}
}
