/*
 * Upper-case string codes for Toil workflow actions, matched case-sensitively by a default
 * HashSet<string>.
 */
namespace Belbenix.Mobile.ApplicationObjects.Toil
{
    public static class ToilWorkflowActions
    {
        public const string Approve = "APPROVE";
        public const string Cancel = "CANCEL";
        public const string Decline = "DECLINE";
        public const string SendToEmployee = "SEND_TO_EMPLOYEE";
        public const string SendToManager = "SEND_TO_MANAGER";
        public const string Submit = "SUBMIT";
        public const string SubmitForDeletion = "SUBMIT_FOR_DELETION";
        /// <summary>
        /// Has no counterpart in AbsenceWorkflowActions. The other codes are the same strings in
        /// both classes.
        /// </summary>
        public const string SubmitAndApprove = "SUBMIT_AND_APPROVE";
        public const string Unsubmit = "UNSUBMIT";
    }
}
