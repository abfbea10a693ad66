/*
 * The terms of use that a GenWatch host may define: shown at login when enabled; the login goes
 * on only once the user has accepted them (AppMain.WaitForSecurityBannerAgreement asks).
 */
namespace GenWatchHelper
{
    public class SecurityWarningBanner
    {
        public enum States { NotAnswered, Accepted, Declined }

        public bool Enabled;
        public string Text = string.Empty;
        public States State = States.NotAnswered;
    }
}
