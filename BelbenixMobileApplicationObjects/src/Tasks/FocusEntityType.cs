/*
 * Marks a task's focus entity as a person or anything else. Its JSON form comes from
 * JsonFocusEntityTypeConverter.
 */
using Belbenix.Mobile.ApplicationObjects.Tasks.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.ApplicationObjects.Tasks
{
    [JsonConverter(typeof(JsonFocusEntityTypeConverter))]
    public enum FocusEntityType
    {
        Person,

        Other
    }
}
