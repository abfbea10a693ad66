/*
 * The base of the suite's dialogs: brands the window, keeps the hooks the dialogs override
 * (text changed, closing) and tells its caller when it has closed. ShowDialog(owner, false) does
 * not hold up the caller: the dialog is shown (modal to the user) once the caller's handler has
 * returned, and OnDialogClosed is raised when it closes, with DialogResult set.
 */
using System;
using System.Windows.Forms;

namespace GenWatchHelper.Forms
{
    public class frmDialogMain : Form
    {
        /// <summary>
        /// Raised when the dialog has closed; the sender is the dialog.
        /// </summary>
        public event EventHandler<EventArgs> OnDialogClosed;

        public frmDialogMain()
        {
            this.FormClosing += new FormClosingEventHandler(this.Dialog_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Dialog_FormClosed);
        }

        /// <summary>
        /// Shows the dialog; when wait is false the call returns at once and the dialog is shown
        /// afterwards (the result comes through OnDialogClosed).
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, bool wait)
        {
            if (wait)
            {
                return this.ShowDialog(owner);
            }

            Control ownerControl = owner as Control;
            if (ownerControl != null && ownerControl.IsHandleCreated)
            {
                ownerControl.BeginInvoke(new MethodInvoker(delegate { this.ShowDialog(owner); }));
            }
            else
            {
                this.ShowDialog(owner);
            }
            return DialogResult.None;
        }

        protected virtual void SetGuiBranding()
        {
            AppFormBranding.BrandForm(this);
        }

        protected virtual void Control_TextChanged(object sender, EventArgs e)
        {
        }

        protected virtual void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Dialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            EventHandler<EventArgs> handler = this.OnDialogClosed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
