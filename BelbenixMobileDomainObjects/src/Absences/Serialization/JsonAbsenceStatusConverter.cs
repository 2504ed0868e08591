/*
 * Maps each AbsenceStatus to a short string code and back by overriding FromJson and ToJson of
 * JsonEnumConverter. FromJson upper-cases its input first, so "ap" and "AP" both read as
 * ApprovalPending, while ToJson writes upper case. An unknown code or enum value throws
 * JsonSerializationException.
 */
using System;
using Belbenix.Mobile.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.DomainObjects.Absences.Serialization
{
	public class JsonAbsenceStatusConverter : JsonEnumConverter<AbsenceStatus>
	{
		protected override AbsenceStatus FromJson(string jsonValue)
		{
			switch (jsonValue.ToUpperInvariant())
			{
				// Draft pairs with "R", not "D", which belongs to Declined.
				case "R":
					return AbsenceStatus.Draft;
				case "AP":
					return AbsenceStatus.ApprovalPending;
				case "A":
					return AbsenceStatus.Approved;
				case "D":
					return AbsenceStatus.Declined;
				case "DAP":
					return AbsenceStatus.Deleting;
				case "DEL":
					return AbsenceStatus.Deleted;
				// Any code outside the six above, including an empty string, ends here.
				default:
					throw new JsonSerializationException(string.Format("Invalid status code '{0}'", jsonValue));
			}
		}

		protected override string ToJson(AbsenceStatus value)
		{
			switch (value)
			{
				case AbsenceStatus.Draft:
					return "R";
				case AbsenceStatus.ApprovalPending:
					return "AP";
				case AbsenceStatus.Approved:
					return "A";
				case AbsenceStatus.Declined:
					return "D";
				case AbsenceStatus.Deleting:
					return "DAP";
				case AbsenceStatus.Deleted:
					return "DEL";
				default:
					throw new JsonSerializationException(string.Format("Invalid status '{0}'", value));
			}
		}
	}
}
