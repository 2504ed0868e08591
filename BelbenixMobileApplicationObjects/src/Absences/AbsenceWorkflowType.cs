using Belbenix.Mobile.ApplicationObjects.Absences.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    /// <summary>
    /// Written as "A" for AbsenceRequest and "D" for AbsenceDeletionRequest.
    /// </summary>
    [JsonConverter(typeof(JsonAbsenceWorkflowTypeConverter))]
    public enum AbsenceWorkflowType
    {
        /// <summary>
        /// An absence request.
        /// </summary>
        AbsenceRequest,

        /// <summary>
        /// An absence deletion request.
        /// </summary>
        AbsenceDeletionRequest
    }
}
