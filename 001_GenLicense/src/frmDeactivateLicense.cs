/*
 * A confirmation dialog: Deactivate closes it with OK and Cancel with Cancel, and Enter and Escape
 * press those buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenLicense
{
	/// <summary>
	/// Asks before the licence is deactivated (OK deactivates). The deactivation code of an
	/// earlier deactivation is shown read-only in txtDeactCode.
	/// </summary>
	public class frmDeactivateLicense : Form
	{
		private System.Windows.Forms.Label lblMessage;
		public System.Windows.Forms.Label lblCode;
		/// <summary>
		/// Starts hidden along with lblCode; it is public so the caller can fill in a code and show
		/// both.
		/// </summary>
		public System.Windows.Forms.TextBox txtDeactCode;
		public System.Windows.Forms.Button btnDeactivate;
		private System.Windows.Forms.Button btnCancel;

		public frmDeactivateLicense()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.lblCode = new System.Windows.Forms.Label();
			this.txtDeactCode = new System.Windows.Forms.TextBox();
			this.btnDeactivate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(296, 48);
			this.lblMessage.Text = "Deactivating removes the license from this computer for good. Give the deactivation code to your vendor to move the license.";
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(12, 70);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(100, 20);
			this.lblCode.Text = "Deactivation code:";
			this.lblCode.Visible = false;
			// 
			// txtDeactCode
			// 
			this.txtDeactCode.Location = new System.Drawing.Point(116, 68);
			this.txtDeactCode.Name = "txtDeactCode";
			this.txtDeactCode.ReadOnly = true;
			this.txtDeactCode.Size = new System.Drawing.Size(192, 20);
			this.txtDeactCode.TabIndex = 2;
			this.txtDeactCode.Visible = false;
			// 
			// btnDeactivate
			// 
			this.btnDeactivate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnDeactivate.Location = new System.Drawing.Point(152, 104);
			this.btnDeactivate.Name = "btnDeactivate";
			this.btnDeactivate.Size = new System.Drawing.Size(75, 23);
			this.btnDeactivate.TabIndex = 0;
			this.btnDeactivate.Text = "Deactivate";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(233, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// frmDeactivateLicense
			// 
			this.AcceptButton = this.btnDeactivate;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 139);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtDeactCode);
			this.Controls.Add(this.btnDeactivate);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDeactivateLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Deactivate License";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
