/*
 * Lists the stages of an absence request, and JsonAbsenceStatusConverter writes and reads each
 * stage as a short code.
 */
using Newtonsoft.Json;
using Belbenix.Mobile.DomainObjects.Absences.Serialization;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	[JsonConverter(typeof(JsonAbsenceStatusConverter))]
	public enum AbsenceStatus
	{
		Draft,
		ApprovalPending,
		Approved,
		Declined,
		Deleting,
		Deleted
	}
}
