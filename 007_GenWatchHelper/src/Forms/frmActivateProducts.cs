/*
 * Shows the request code and, when one is set, the serial number in read-only boxes, and lets the
 * user pick a license update file. Picking a file does not close the dialog. It raises
 * OnLicenseUpdate with the chosen path and leaves applying that file to the subscriber. Continue
 * only closes the dialog with OK, and the caller decides whether it is enabled, through the
 * constructor or SetContinueOption. Dispose clears the event's subscribers before the base dispose
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Resources;
using System.Drawing;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// Activation form for GenWatch 3
    /// </summary>
    public class frmActivateProducts : GenLicense.frmActivateProducts
    {
        /// <summary>
        /// Raised from btnBrowse_Click only when the user confirms a file and at least one handler
        /// is attached; the args carry the full chosen path.
        /// </summary>
        public event EventHandler<LicenseUpdateEventArgs> OnLicenseUpdate;

        private System.Windows.Forms.Label lblRequestCode;
        public System.Windows.Forms.TextBox txtRequest;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnBrowse;
        private Container components;
        private System.Windows.Forms.Label lblSerialNumber;
        public System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label lblHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActivateProducts));
            this.lblRequestCode = new System.Windows.Forms.Label();
            this.txtRequest = new System.Windows.Forms.TextBox();
            this.btnContinue = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtSerial = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblRequestCode
            // 
            this.lblRequestCode.Location = new System.Drawing.Point(21, 164);
            this.lblRequestCode.Name = "lblRequestCode";
            this.lblRequestCode.Size = new System.Drawing.Size(79, 23);
            this.lblRequestCode.TabIndex = 10;
            this.lblRequestCode.Text = "Request Code:";
            // 
            // txtRequest
            // 
            this.txtRequest.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRequest.Location = new System.Drawing.Point(106, 163);
            this.txtRequest.Name = "txtRequest";
            this.txtRequest.ReadOnly = true;
            this.txtRequest.Size = new System.Drawing.Size(181, 26);
            this.txtRequest.TabIndex = 9;
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(222, 232);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(68, 23);
            this.btnContinue.TabIndex = 13;
            this.btnContinue.Text = "Continue";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(20, 232);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(200, 23);
            this.btnBrowse.TabIndex = 11;
            this.btnBrowse.Text = "Browse to licenseupdate.lic file";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHelp.Location = new System.Drawing.Point(15, 15);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(278, 137);
            this.lblHelp.TabIndex = 16;
            this.lblHelp.Text = resources.GetString("lblHelp.Text");
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.Location = new System.Drawing.Point(21, 190);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(79, 23);
            this.lblSerialNumber.TabIndex = 18;
            this.lblSerialNumber.Text = "Serial Number:";
            // 
            // txtSerial
            // 
            this.txtSerial.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerial.Location = new System.Drawing.Point(106, 189);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.ReadOnly = true;
            this.txtSerial.Size = new System.Drawing.Size(181, 26);
            this.txtSerial.TabIndex = 17;
            // 
            // frmActivateProducts
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(308, 270);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblRequestCode);
            this.Controls.Add(this.txtRequest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmActivateProducts";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activate Product(s)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmActivateProducts(string activationCode, string serialNumber, bool continueButtonEnabled)
            : base(AppBranding.Instance.AppName)
        {
            // This dialog lays out the licence window's activation dialog again, with the serial
            // number and the licence-creation link: its own controls take the place of the base's.
            this.Controls.Clear();
            InitializeComponent();

            // A null, empty or placeholder serial hides both the label and the box, so the dialog
            // shows only the request code.
            if (string.IsNullOrEmpty(serialNumber) || GWCommon.StringCompare(serialNumber, "[NOT SET]"))
            {
                lblSerialNumber.Visible = false;
                txtSerial.Visible = false;
            }
            else
            {
                lblSerialNumber.Visible = true;
                txtSerial.Visible = true;
                txtSerial.Text = serialNumber;
            }

            // Fills the [phone] token in the resource help text; if the token is absent, the text
            // is left as it was.
            this.lblHelp.Text = lblHelp.Text.Replace("[phone]", "(555) 010-0142");

            txtRequest.Text = activationCode;
            // The designer disables Continue, so it stays disabled unless the caller passes true
            // here or later calls SetContinueOption.
            SetContinueOption(continueButtonEnabled);

            SetGuiBranding();
        }

        internal void SetGuiBranding()
        {
            AppFormBranding.BrandForm(this);
        }

        public void SetContinueOption(bool canContinue)
        {
            btnContinue.Enabled = canContinue;
        }

        /// <summary>
        /// Clears all subscribers before disposing; because this method hides rather than
        /// overrides, it runs only when called through a frmActivateProducts reference, as
        /// frmLicenseViewer does.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);

            this.OnLicenseUpdate = null;

            base.Dispose();
        }

        private void LaunchLicenseCreator()
        {
            string requestCode = txtRequest.Text;
            using (Process p = new Process())
            {
                p.StartInfo.FileName = "http://www.licensing.example/GW3/CreateLicense.aspx?r=" + requestCode;
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.RedirectStandardOutput = false;
                p.StartInfo.Arguments = "";
                p.Start();
            }
        }

        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.FileName = "licenseupdate.lic";
                ofd.CheckFileExists = true;
                ofd.CheckPathExists = true;
                ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                // Cancelling the file dialog, or having no subscribers, does nothing and keeps
                // this form open; CheckFileExists means a returned path named an existing file
                // when it was chosen.
                if (ofd.ShowDialog() == DialogResult.OK && this.OnLicenseUpdate != null)
                {
                    this.licensePath = ofd.FileName;
                    this.OnLicenseUpdate(this, new LicenseUpdateEventArgs(ofd.FileName));
                }
            }
        }

        private void CreateLicense_Click(object sender, EventArgs e)
        {
            this.LaunchLicenseCreator();
        }
    }

    public class LicenseUpdateEventArgs : GenLicense.frmLicenseMain.LicenseUpdateEventArgs
    {
        public LicenseUpdateEventArgs(string licenseUpdatePath)
            : base(licenseUpdatePath)
        {
        }
    }

    public class DeactivateLicenseEventArgs : EventArgs
    {
        public DeactivateLicenseEventArgs()
        {
        }
    }
}
