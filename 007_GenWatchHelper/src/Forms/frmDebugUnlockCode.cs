/*
 * Deactivates the licence of the application on this computer (Admin only, from the licence
 * viewer). Deactivate asks the licence engine (GenLicense) to deactivate: the dialog closes with
 * OK only when the engine has deactivated the licence; a refusal is shown and the dialog stays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GenLicense;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// The dialog is built entirely in the constructor with fixed pixel positions. The caller reads
    /// DialogResult, which is OK only after a successful deactivation.
    /// </summary>
    public class frmDebugUnlockCode : frmDialogMain
    {
        private Label lblMessage;
        private Button btnDeactivate;
        private Button btnCancel;
        private string AppName;

        public frmDebugUnlockCode(string appName)
        {
            this.AppName = appName;
            this.lblMessage = new Label();
            this.btnDeactivate = new Button();
            this.btnCancel = new Button();
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(296, 48);
            this.lblMessage.Text = "Deactivate the " + appName + " license on this computer?";
            this.btnDeactivate.Location = new Point(152, 72);
            this.btnDeactivate.Size = new Size(75, 23);
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.Click += new EventHandler(this.btnDeactivate_Click);
            // Because the button has a DialogResult, a click closes the modal dialog with Cancel
            // without any handler. CancelButton below makes Esc do the same.
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(233, 72);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 108);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDeactivate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Deactivate License";
            // This runs last, once every control is added and sized. SetGuiBranding is virtual, so
            // an override runs here, from the constructor.
            SetGuiBranding();
        }

        private void btnDeactivate_Click(object sender, EventArgs e)
        {
            string code = string.Empty;
            // This text is shown only when CreateLicenseClass returns null. The && then skips
            // DeactivateLicense, so message keeps it; otherwise the engine's out value replaces
            // it.
            string message = "The license engine is not available.";
            SSCPLicense license = SSCPLicense.CreateLicenseClass(string.Empty);
            if (license != null && license.DeactivateLicense(out code, out message))
            {
                frmMessageBox.ShowDialog(message, this.Text);
                // Setting DialogResult on a modal form closes it, and the base class's FormClosed
                // handler then raises OnDialogClosed.
                this.DialogResult = DialogResult.OK;
                return;
            }
            // DialogResult is not set on this path, so the dialog stays open for another try or
            // Cancel.
            frmMessageBox.ShowDialog(message, this.Text);
        }
    }
}
