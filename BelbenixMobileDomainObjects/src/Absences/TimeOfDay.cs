/*
 * Marks which part of a day a start or end falls in, and JSON carries it as S, M, E or O.
 */
using Belbenix.Mobile.DomainObjects.Absences.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	[JsonConverter(typeof(JsonTimeOfDayConverter))]
	public enum TimeOfDay
	{
		Start,
		Middle,
		End,
		Other
	}
}
