/*
 * Toil statuses, serialized by a custom converter; implicit numbers start at zero, so reordering
 * changes them.
 */
using Newtonsoft.Json;
using Belbenix.Mobile.DomainObjects.Toil.Serialization;

namespace Belbenix.Mobile.DomainObjects.Toil {
	[JsonConverter (typeof (JsonToilStatusConverter))]
	public enum ToilStatus {
		Draft,
		ApprovalPending,
		Approved,
		Declined,
		Deleting,
		Deleted
	}
}
