/*
 * Names the view a task opens. Its JSON form is handled by JsonViewTypeConverter rather than by
 * number.
 */
using Belbenix.Mobile.ApplicationObjects.Absences.Serialization;
using Belbenix.Mobile.ApplicationObjects.Tasks.Serialization;
using Belbenix.Mobile.ApplicationObjects.Toil.Serialization;
using Newtonsoft.Json;

namespace Belbenix.Mobile.ApplicationObjects.Tasks
{
    [JsonConverter(typeof(JsonViewTypeConverter))]
    public enum ViewType
    {
        /// <summary>
        /// Declaration order sets the underlying values 0 to 4, so inserting a member shifts the
        /// ones after it.
        /// </summary>
        AbsenceDetails,

        ToilDetails,

        MyAbsences,

        Timesheet,

        Other
    }
}
