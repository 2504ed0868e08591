/*
 * String keys naming the absence and Toil Guids passed to a view.
 */
namespace Belbenix.Mobile.ApplicationObjects.Tasks
{
    public static class ViewParameterKeys
    {
        public const string AbsenceGuid = "ABSENCE_GUID";
        public const string ToilGuid = "TOIL_GUID";
    }
}
