/*
 * The activation dialog of the licence window: it shows the request code to send to the vendor
 * and lets the user browse to the licence update file the vendor sends back; the chosen path is
 * left in licensePath for the caller. Continue closes it with OK. The same dialog with another
 * API (serial number, an OnLicenseUpdate event, branding) is GenWatchHelper.Forms.frmActivateProducts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenLicense
{
	/// <summary>
	/// Activation form of a product.
	/// </summary>
	public class frmActivateProducts : Form
	{
		/// <summary>
		/// The licence update file the user browsed to; empty when none was chosen.
		/// </summary>
		public string licensePath = string.Empty;

		private System.Windows.Forms.Label lblHelp;
		private System.Windows.Forms.Label lblRequestCode;
		public System.Windows.Forms.TextBox txtRequest;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnContinue;

		public frmActivateProducts(string productName)
		{
			InitializeComponent();
			this.Text = "Activate " + productName;
		}

		private void InitializeComponent()
		{
			this.lblHelp = new System.Windows.Forms.Label();
			this.lblRequestCode = new System.Windows.Forms.Label();
			this.txtRequest = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnContinue = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHelp
			// 
			this.lblHelp.Location = new System.Drawing.Point(15, 15);
			this.lblHelp.Name = "lblHelp";
			this.lblHelp.Size = new System.Drawing.Size(278, 60);
			this.lblHelp.Text = "Send the request code below to your vendor. You get back a license update file (licenseupdate.lic): browse to it, then continue.";
			this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblRequestCode
			// 
			this.lblRequestCode.Location = new System.Drawing.Point(21, 88);
			this.lblRequestCode.Name = "lblRequestCode";
			this.lblRequestCode.Size = new System.Drawing.Size(79, 23);
			this.lblRequestCode.Text = "Request Code:";
			// 
			// txtRequest
			// 
			this.txtRequest.Location = new System.Drawing.Point(106, 86);
			this.txtRequest.Name = "txtRequest";
			this.txtRequest.ReadOnly = true;
			this.txtRequest.Size = new System.Drawing.Size(181, 20);
			this.txtRequest.TabIndex = 0;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(20, 124);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(196, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "Browse to licenseupdate.lic file";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(222, 124);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(68, 23);
			this.btnContinue.TabIndex = 2;
			this.btnContinue.Text = "Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// frmActivateProducts
			// 
			this.ClientSize = new System.Drawing.Size(308, 162);
			this.Controls.Add(this.lblHelp);
			this.Controls.Add(this.lblRequestCode);
			this.Controls.Add(this.txtRequest);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.btnContinue);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmActivateProducts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Activate Product(s)";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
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

				if (ofd.ShowDialog() == DialogResult.OK)
				{
					licensePath = ofd.FileName;
				}
			}
		}
	}
}
