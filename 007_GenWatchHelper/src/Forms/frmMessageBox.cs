/*
 * Each overload fills in one more default and passes the call on, ending in a single
 * RtlAwareMessageBox call. The defaults are the branded application name as caption, an OK button,
 * no icon and the first button as default.
 */
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// The suite's message box: the product name as the default caption, shown through
    /// RtlAwareMessageBox (right-to-left aware) over the active window.
    /// </summary>
    public static class frmMessageBox
    {
        public static DialogResult ShowDialog(string text)
        {
            return ShowDialog(text, AppBranding.Instance.AppName);
        }

        public static DialogResult ShowDialog(string text, string caption)
        {
            return ShowDialog(text, caption, MessageBoxButtons.OK);
        }

        public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowDialog(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowDialog(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // Form.ActiveForm, the application's currently active form (null when none is active),
            // is passed as the owner, and 0 fills the last argument.
            return RtlAwareMessageBox.Show(Form.ActiveForm, text, caption, buttons, icon, defaultButton, 0);
        }
    }
}
