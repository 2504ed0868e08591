/*
 * Toil request or deletion request. JsonToilWorkflowTypeConverter writes these as "A" and "D" and
 * throws on any other code.
 */
using Belbenix.Mobile.ApplicationObjects.Toil.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    [JsonConverter(typeof(JsonToilWorkflowTypeConverter))]
    public enum ToilWorkflowType
    {
        ToilRequest,
        ToilDeletionRequest
    }
}
