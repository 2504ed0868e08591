/*
 * Upper-case string codes for absence workflow actions. A HashSet<string> with the default
 * comparer matches them case-sensitively, so lookups must use these exact strings.
 */
namespace Belbenix.Mobile.ApplicationObjects.Absences
{
    public static class AbsenceWorkflowActions
    {
        public const string Approve = "APPROVE";
        public const string Cancel = "CANCEL";
        public const string Decline = "DECLINE";
        public const string SendToEmployee = "SEND_TO_EMPLOYEE";
        public const string SendToManager = "SEND_TO_MANAGER";
        public const string Submit = "SUBMIT";
        public const string SubmitForDeletion = "SUBMIT_FOR_DELETION";
        public const string Unsubmit = "UNSUBMIT";
    }
}
