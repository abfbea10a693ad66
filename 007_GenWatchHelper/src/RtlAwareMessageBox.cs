/*
 * Shows a message box with right-aligned, right-to-left reading options added when the owner
 * control is set RightToLeft.Yes. For a null or non-Control owner, the current UI culture decides
 * instead.
 */
using System.Globalization;
using System.Windows.Forms;

namespace GenWatchHelper
{
    public static class RtlAwareMessageBox
    {
        public static DialogResult Show(
            IWin32Window owner,
            string text,
            string caption,
            MessageBoxButtons buttons,
            MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options)
        {
            if (IsRightToLeft(owner))
            {
                options |= MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }

            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
        }

        private static bool IsRightToLeft(IWin32Window owner)
        {
            var control = owner as Control;
            if (control != null)
            {
                return control.RightToLeft == RightToLeft.Yes;
            }

            // Caller-supplied options are kept either way, because the RTL flags are only OR-ed
            // in.
            return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
        }
    }
}
