/*
 * Public fields rather than properties flag which absence, Toil, clock-in and location features
 * are shown.
 */
namespace Belbenix.Mobile.ApplicationObjects
{
    public class VisibleAbsenceButtons
    {
        public bool showAbsenceButton;
        public bool showToilButton;

        public bool clockInEnabled;

        public bool captureLocationEnabled;
    }
}
