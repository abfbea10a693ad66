/*
 * Shows the license state before the product runs and lets the user act on it. The constructor
 * builds an SSCPLicense from the given file, passwords and fingerprint code, then builds the
 * controls using branding read from that license. On load and after every action, the license is
 * validated and LoadLicenseGUI maps its LicenseStatus onto button states, status text and the
 * evaluation bar. LoadLicenseTree renders the license XML held in user-data slot 0 into the tree.
 * Handlers may replace genLicense, so each one revalidates before refreshing the window. The
 * caller gets Yes or No as the dialog result and may also receive a new license path through
 * LicenseUpdate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Genesis;
using GenDX;


namespace GenLicense
{
	/// <summary>
	/// Main license status window.
	/// </summary>
	public class frmLicenseMain : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		public System.Windows.Forms.Button btnDeactivate;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.TreeView trvLicenseInfo;
		public System.Windows.Forms.Button btnUnlock;
		public System.Windows.Forms.Button btnActivate;
		public System.Windows.Forms.Button btnExtend;
		public System.Windows.Forms.Button btnContinue;
		public System.Windows.Forms.Button btnExit;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Tree node of the most recent MODULE element seen by AddNode; a later FILENAME element
		/// relabels this node with the module's file name.
		/// </summary>
		private System.Windows.Forms.TreeNode currentModuleNode;
		public System.Windows.Forms.Label lblEval1;
		public System.Windows.Forms.Label lblEval2;
		public System.Windows.Forms.Label lblBack;
		public System.Windows.Forms.Label lblMinutes;
		public System.Windows.Forms.Label lblFront;
		public System.Windows.Forms.Button btnUpdateLicense;
		/// <summary>
		/// Skin control kept hidden; it is listed here so the GenDX BeginInit/EndInit pass in
		/// InitializeLicenseComponents can reach it.
		/// </summary>
		private GenDX.gdiSkin dxSkin1;
		/// <summary>
		/// Recreated by every InitializeLicense call, so any reference taken before an activation
		/// or reload points at the old license state.
		/// </summary>
		public SSCPLicense genLicense;
		/// <summary>
		/// Set to true once a deactivation dialog is confirmed or an activation has caused the
		/// license to be reloaded from file; it is never reset to false here.
		/// </summary>
		public bool LicenseChanged;

		//event to send back new license update location
		public event EventHandler<LicenseUpdateEventArgs> LicenseUpdate;
		/// <summary>
		/// EventArgs for sending back a new license update path.
		/// </summary>
		public class LicenseUpdateEventArgs : EventArgs
		{
			/// <summary>
			/// New license update path
			/// </summary>
			public string LicenseUpdatePath;
			/// <summary>
			/// Constructor for the event args.
			/// </summary>
			/// <param name="licenseUpdatePath">Path to the new license</param>
			public LicenseUpdateEventArgs(string licenseUpdatePath)
			{
				LicenseUpdatePath = licenseUpdatePath;
			}
		}
		/// <summary>
		/// Filled from the activation dialog when the product name is the default one, and passed
		/// on through LicenseUpdate.
		/// </summary>
		public string licenseUpdatePath = string.Empty;

		private string mainLicenseFilePathAndName;
		private string mainLicenseFilePassword;
		private string globalAuthorizationCodePassword;
		/// <summary>
		/// Default product name; btnActivate_Click compares against this same text to pick the
		/// event path instead of reloading in place.
		/// </summary>
		private string GenAppName = "GenWatch3";
		private string Branding = "Genesis";
		public System.Windows.Forms.Button btnReactivate;
		/// <summary>
		/// Passed unchanged to the SSCPLicense constructor on every reinitialization.
		/// </summary>
		private int fingerPrintOptionsCode;

		/// <summary>
		/// This is the new constructor you need to use when using this class.
		/// </summary>
		/// <param name="pMainLicenseFilePathAndName">license.xml path and filename</param>
		/// <param name="pMainLicenseFilePassword">license.xml lock password</param>
		/// <param name="pGlobalAuthorizationCodePassword">product password</param>
		public frmLicenseMain(string pMainLicenseFilePathAndName, 
			string pMainLicenseFilePassword, 
			string pGlobalAuthorizationCodePassword, 
			int pFingerPrintOptionsCode)
		{
			// The license must exist before InitializeLicenseComponents runs, because the branding
			// is read from genLicense.xmlLicense.
			GenAppName = "GenWatch3";
			mainLicenseFilePathAndName = pMainLicenseFilePathAndName;
			mainLicenseFilePassword = pMainLicenseFilePassword;
			globalAuthorizationCodePassword = pGlobalAuthorizationCodePassword;
			fingerPrintOptionsCode = pFingerPrintOptionsCode;
			InitializeLicense();//need this for the logo checking
			InitializeLicenseComponents();

			// Making lblFront a child of lblBack turns (0, 0) into the frame's top-left corner, so
			// the bar width set in UpdateEvaluationBar fills the 200-pixel frame from the left.
			lblBack.Controls.Add(lblFront);
			lblFront.Location = new Point(0, 0);
		}
		public frmLicenseMain(string pMainLicenseFilePathAndName, 
			string pMainLicenseFilePassword, 
			string pGlobalAuthorizationCodePassword,
			string productName,
			int pFingerPrintOptionsCode)
		{
			// Same as the other constructor, except the caller's product name replaces the
			// default, which changes the activation path taken in btnActivate_Click.
			GenAppName = productName;
			mainLicenseFilePathAndName = pMainLicenseFilePathAndName;
			mainLicenseFilePassword = pMainLicenseFilePassword;
			globalAuthorizationCodePassword = pGlobalAuthorizationCodePassword;
			fingerPrintOptionsCode = pFingerPrintOptionsCode;
			InitializeLicense();//need this for the logo checking
			InitializeLicenseComponents();

			lblBack.Controls.Add(lblFront);
			lblFront.Location = new Point(0, 0);
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenseMain));
			this.btnUnlock = new System.Windows.Forms.Button();
			this.btnActivate = new System.Windows.Forms.Button();
			this.btnDeactivate = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.trvLicenseInfo = new System.Windows.Forms.TreeView();
			this.btnExtend = new System.Windows.Forms.Button();
			this.btnContinue = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lblEval1 = new System.Windows.Forms.Label();
			this.lblEval2 = new System.Windows.Forms.Label();
			this.lblBack = new System.Windows.Forms.Label();
			this.lblMinutes = new System.Windows.Forms.Label();
			this.lblFront = new System.Windows.Forms.Label();
			this.btnUpdateLicense = new System.Windows.Forms.Button();
			this.dxSkin1 = new GenDX.gdiSkin();
			this.btnReactivate = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dxSkin1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnUnlock
			// 
			this.btnUnlock.BackColor = System.Drawing.SystemColors.Control;
			this.btnUnlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUnlock.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUnlock.Location = new System.Drawing.Point(216, 390);
			this.btnUnlock.Name = "btnUnlock";
			this.btnUnlock.Size = new System.Drawing.Size(144, 23);
			this.btnUnlock.TabIndex = 0;
			this.btnUnlock.Text = "Unlock Evaluation";
			this.btnUnlock.UseVisualStyleBackColor = false;
			this.btnUnlock.Visible = false;
			this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
			// 
			// btnActivate
			// 
			this.btnActivate.BackColor = System.Drawing.SystemColors.Control;
			this.btnActivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnActivate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnActivate.Location = new System.Drawing.Point(376, 358);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(144, 23);
			this.btnActivate.TabIndex = 1;
			this.btnActivate.Text = "Activate Product(s)";
			this.btnActivate.UseVisualStyleBackColor = false;
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			// 
			// btnDeactivate
			// 
			this.btnDeactivate.BackColor = System.Drawing.SystemColors.Control;
			this.btnDeactivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDeactivate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDeactivate.Location = new System.Drawing.Point(56, 358);
			this.btnDeactivate.Name = "btnDeactivate";
			this.btnDeactivate.Size = new System.Drawing.Size(144, 23);
			this.btnDeactivate.TabIndex = 2;
			this.btnDeactivate.Text = "Deactivate License";
			this.btnDeactivate.UseVisualStyleBackColor = false;
			this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(12, 59);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "License Details:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// trvLicenseInfo
			// 
			this.trvLicenseInfo.Location = new System.Drawing.Point(12, 79);
			this.trvLicenseInfo.Name = "trvLicenseInfo";
			this.trvLicenseInfo.Size = new System.Drawing.Size(550, 267);
			this.trvLicenseInfo.TabIndex = 5;
			// 
			// btnExtend
			// 
			this.btnExtend.BackColor = System.Drawing.SystemColors.Control;
			this.btnExtend.Enabled = false;
			this.btnExtend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExtend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnExtend.Location = new System.Drawing.Point(216, 428);
			this.btnExtend.Name = "btnExtend";
			this.btnExtend.Size = new System.Drawing.Size(144, 23);
			this.btnExtend.TabIndex = 7;
			this.btnExtend.Text = "Extend Evaluation";
			this.btnExtend.UseVisualStyleBackColor = false;
			this.btnExtend.Visible = false;
			this.btnExtend.Click += new System.EventHandler(this.btnExtend_Click);
			// 
			// btnContinue
			// 
			this.btnContinue.BackColor = System.Drawing.SystemColors.Control;
			this.btnContinue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnContinue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnContinue.Location = new System.Drawing.Point(376, 390);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(144, 23);
			this.btnContinue.TabIndex = 6;
			this.btnContinue.Text = "Continue";
			this.btnContinue.UseVisualStyleBackColor = false;
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.SystemColors.Control;
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnExit.Location = new System.Drawing.Point(56, 390);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(144, 23);
			this.btnExit.TabIndex = 8;
			this.btnExit.Text = "Exit Program";
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(184, 32);
			this.label2.TabIndex = 9;
			this.label2.Text = "License status:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStatus.ForeColor = System.Drawing.Color.Red;
			this.lblStatus.Location = new System.Drawing.Point(196, 9);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(366, 32);
			this.lblStatus.TabIndex = 10;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblEval1
			// 
			this.lblEval1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.lblEval1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEval1.Location = new System.Drawing.Point(246, 43);
			this.lblEval1.Name = "lblEval1";
			this.lblEval1.Size = new System.Drawing.Size(200, 20);
			this.lblEval1.TabIndex = 11;
			this.lblEval1.Text = "Evaluation Status:";
			this.lblEval1.Visible = false;
			// 
			// lblEval2
			// 
			this.lblEval2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.lblEval2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblEval2.Location = new System.Drawing.Point(450, 59);
			this.lblEval2.Name = "lblEval2";
			this.lblEval2.Size = new System.Drawing.Size(112, 16);
			this.lblEval2.TabIndex = 12;
			this.lblEval2.Text = "Minutes Used";
			this.lblEval2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblEval2.Visible = false;
			// 
			// lblBack
			// 
			this.lblBack.BackColor = System.Drawing.Color.White;
			this.lblBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBack.Location = new System.Drawing.Point(246, 59);
			this.lblBack.Name = "lblBack";
			this.lblBack.Size = new System.Drawing.Size(200, 16);
			this.lblBack.TabIndex = 13;
			this.lblBack.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblBack.Visible = false;
			// 
			// lblMinutes
			// 
			this.lblMinutes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(230)), ((System.Byte)(230)), ((System.Byte)(230)));
			this.lblMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblMinutes.Location = new System.Drawing.Point(450, 43);
			this.lblMinutes.Name = "lblMinutes";
			this.lblMinutes.Size = new System.Drawing.Size(112, 16);
			this.lblMinutes.TabIndex = 14;
			this.lblMinutes.Text = "minutes remaining";
			this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblMinutes.Visible = false;
			// 
			// lblFront
			// 
			this.lblFront.BackColor = System.Drawing.Color.Blue;
			this.lblFront.ForeColor = System.Drawing.Color.White;
			this.lblFront.Location = new System.Drawing.Point(246, 59);
			this.lblFront.Name = "lblFront";
			this.lblFront.Size = new System.Drawing.Size(84, 16);
			this.lblFront.TabIndex = 15;
			this.lblFront.Visible = false;
			// 
			// btnUpdateLicense
			// 
			this.btnUpdateLicense.BackColor = System.Drawing.SystemColors.Control;
			this.btnUpdateLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnUpdateLicense.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUpdateLicense.Location = new System.Drawing.Point(216, 358);
			this.btnUpdateLicense.Name = "btnUpdateLicense";
			this.btnUpdateLicense.Size = new System.Drawing.Size(144, 23);
			this.btnUpdateLicense.TabIndex = 16;
			this.btnUpdateLicense.Text = "Update License";
			this.btnUpdateLicense.UseVisualStyleBackColor = false;
			this.btnUpdateLicense.Click += new System.EventHandler(this.btnUpdateLicense_Click);
			// 
			// dxSkin1
			// 
			this.dxSkin1.BackColor = System.Drawing.Color.Magenta;
			this.dxSkin1.FadeB = 10;
			this.dxSkin1.FadeG = 10;
			this.dxSkin1.FadeR = 10;
			this.dxSkin1.FrameCount = 1;
			this.dxSkin1.FrameIndex = 0;
			this.dxSkin1.Location = new System.Drawing.Point(477, 12);
			this.dxSkin1.Movable = true;
			this.dxSkin1.Name = "dxSkin1";
			this.dxSkin1.Regioned = true;
			this.dxSkin1.RegionRectangles = resources.GetString("dxSkin1.RegionRectangles");
			this.dxSkin1.Size = new System.Drawing.Size(72, 24);
			this.dxSkin1.SkinIt = false;
			this.dxSkin1.TabIndex = 17;
			this.dxSkin1.TransparencyColor = System.Drawing.Color.Black;
			this.dxSkin1.UseRegionRectangles = true;
			this.dxSkin1.Visible = false;
			// 
			// btnReactivate
			// 
			this.btnReactivate.BackColor = System.Drawing.SystemColors.Control;
			this.btnReactivate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnReactivate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnReactivate.Location = new System.Drawing.Point(56, 428);
			this.btnReactivate.Name = "btnReactivate";
			this.btnReactivate.Size = new System.Drawing.Size(144, 23);
			this.btnReactivate.TabIndex = 18;
			this.btnReactivate.Text = "Reactivate License";
			this.btnReactivate.UseVisualStyleBackColor = false;
			this.btnReactivate.Visible = false;
			this.btnReactivate.Click += new System.EventHandler(this.btnReactivate_Click);
			// 
			// frmLicenseMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 460);
			this.ControlBox = false;
			this.Controls.Add(this.btnReactivate);
			this.Controls.Add(this.dxSkin1);
			this.Controls.Add(this.btnUpdateLicense);
			this.Controls.Add(this.lblFront);
			this.Controls.Add(this.lblMinutes);
			this.Controls.Add(this.lblBack);
			this.Controls.Add(this.lblEval2);
			this.Controls.Add(this.lblEval1);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnExtend);
			this.Controls.Add(this.btnContinue);
			this.Controls.Add(this.trvLicenseInfo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnDeactivate);
			this.Controls.Add(this.btnActivate);
			this.Controls.Add(this.btnUnlock);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLicenseMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Genesis License Main";
			this.Load += new System.EventHandler(this.frmLicenseMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.dxSkin1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Only used when I want to test the license stuff in a vacuum... 
		/// this Form is never called this way.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new frmLicenseMain(string.Empty, string.Empty, string.Empty, 0));
		}

		/// <summary>
		/// Load Event... Window updates with License stuff...
		/// </summary>
		private void frmLicenseMain_Load(object sender, System.EventArgs e)
		{
			// Validation must run first so LicenseStatus is current when LoadLicenseGUI reads it.
			genLicense.ValidateLicense(false);
			LoadLicenseGUI();
		}

		/// <summary>
		/// Opens up the frmDeactivateLicense to allow a user to manually enter
		/// a deactivation code, otherwise calls the deactivation code generator.
		/// </summary>
		private void btnDeactivate_Click(object sender, System.EventArgs e)
		{
			using (frmDeactivateLicense frmDeactivate = new frmDeactivateLicense())
			{
				string generatedDeactivationCode;
				// Slot 1 holds a deactivation code saved by an earlier deactivation; when one
				// exists, the dialog shows it and its deactivate button is disabled.
				genLicense.SSCP.GetUDString(1, out generatedDeactivationCode);
				if(generatedDeactivationCode != null && generatedDeactivationCode != string.Empty)
				{
					frmDeactivate.btnDeactivate.Enabled = false;
					frmDeactivate.txtDeactCode.Text = generatedDeactivationCode;
					frmDeactivate.txtDeactCode.Visible = true;
					frmDeactivate.lblCode.Visible = true;
				}

				// Deactivation is only requested when the dialog returns OK; cancelling still
				// falls through to the revalidation below.
				if (frmDeactivate.ShowDialog() == DialogResult.OK)
				{
					LicenseChanged = true;
					int errorCode;
					genLicense.SSCP.RequestDeactivation(out generatedDeactivationCode, out errorCode);
					// Each result code has its own message; a code matching none of these three
					// branches shows nothing.
					if (errorCode == 516)
					{
						MessageBox.Show("You cannot deactivate this license since it has never been activated.");
					}
					else if (errorCode == 510)
					{
						MessageBox.Show("Deactivation aborted.");
					}
					else if (errorCode == 509)
					{
						// Besides being shown, the verification code is stored in slot 1, so the
						// next time the dialog opens it shows this code.
						MessageBox.Show("Deactivation verification code:  " + generatedDeactivationCode, "Deactivated");
						genLicense.SSCP.SetUDString(1, generatedDeactivationCode);
						//we need to have it save to the license
						genLicense.HasChanged = true;
					}
				}
				//now we run validation... to make the form pop up in the correct setting as we need and to let
				//step 2 be enabled if necessary...
				genLicense.ValidateLicense(false);
				// Runs whatever the dialog returned, so the buttons always match the status after
				// the attempt.
				LoadLicenseGUI();
			}
		}
		/// <summary>
		/// This gives the license methodology an out for deactivation
		/// It's not used with this instance of the code.
		/// </summary>
		private void SSCP_OnAttemptDeactivate(out bool AllowDeactivate)
		{
			// Always answers that deactivation is allowed.
			AllowDeactivate = true;
		}

		/// <summary>
		/// Opens up the frmActivateProducts form with the request code to allow a user to enter the activation code.
		/// </summary>
		private void btnActivate_Click(object sender, System.EventArgs e)
		{
			using (frmActivateProducts frmactivate = new frmActivateProducts(GenAppName))
			{
				string requestCode = string.Empty;
				int resultCode;
				bool bSystemAuthorized = false;
				// The kind of request code passed to RequestActivation depends on whether the
				// system is already authorized.
				genLicense.SSCP.IsSystemAuthorized(out bSystemAuthorized);
				if(bSystemAuthorized)
					genLicense.SSCP.RequestActivation(5, out requestCode,out resultCode);
				else
					genLicense.SSCP.RequestActivation(2, out requestCode,out resultCode);
				
				frmactivate.txtRequest.Text = requestCode;
				// The code after ShowDialog runs whatever the dialog returns, including when it is
				// cancelled.
				frmactivate.ShowDialog();

				//genesis requires that the user already have installed the main product to licesnse the other subproducts.
				
				if(string.Compare(GenAppName, "GenWatch3") == 0)
				{
					
					// For the default product, the license is not reloaded here; the path chosen
					// in the dialog is raised through LicenseUpdate for the subscriber to handle.
					licenseUpdatePath = frmactivate.licensePath;
					if (LicenseUpdate != null)
						LicenseUpdate(this, new LicenseUpdateEventArgs(licenseUpdatePath));
				}
				else
				{
					//we need to do a full reinitialize... otherwise we cannot change what we looking at
					//and it will show a forever licensed version...
					InitializeLicense();
					// Here the license is rebuilt from file, since the existing genLicense still
					// holds the state from before activation.
					LicenseChanged = true;
					// this will run all the stuff it needs to internally to show/hide windows appropriately.
					genLicense.ValidateLicense(false);
					LoadLicenseGUI();
				}
			}
		}

		/// <summary>
		/// Unlocks an evaluation.
		/// Not in use.
		/// </summary>
		private void btnUnlock_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Extends an active evaluation.
		/// Not in use.
		/// </summary>
		private void btnExtend_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Closes the form and returns Yes...
		/// even for evaluation...
		/// </summary>
		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it; the caller receives Yes and decides
			// whether to start.
			DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// The exit button closes the form and returns 'No'...
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Button.OnClick applies the designer's Cancel result before raising Click, so this
			// handler overrides it and the caller sees No.
			DialogResult = DialogResult.No;
		}

		/// <summary>
		/// Reloads the license and refreshes the window with it.
		/// </summary>
		private void btnUpdateLicense_Click(object sender, System.EventArgs e)
		{
			// A new SSCPLicense rereads the license file, so changes made outside this window are
			// picked up.
			InitializeLicense();
			genLicense.ValidateLicense(false);//this reloads the genLicense.xmlLicense document with the updates...
			LoadLicenseGUI();
			// LoadLicenseGUI only rebuilds the tree for the Activated status, so the tree is
			// loaded here for every other status too; it is cleared first, so an Activated license
			// does not get duplicate nodes.
			if (genLicense.xmlLicense.OuterXml.Length > 0)
			{
				LoadLicenseTree();
			}
		}

		/// <summary>
		/// Not in use.
		/// </summary>
		private void btnReactivate_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// This is the main meat of how the Genesis License dll sets
		/// up the current license and its status.
		/// </summary>
		public void LoadLicenseGUI()
		{
			// The form is refreshed in place, so any control a case does not set keeps its earlier
			// state. For example, only the Missing, Deactivated, InvalidSystem and Altered cases
			// touch btnActivate, btnDeactivate and the tree.
			switch (genLicense.LicenseStatus)
			{
				case LicenseStatuses.Locked:		  //  License in locked... cannot evaluate...
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = true;
					lblStatus.Text = "Evaluation Locked";
					lblStatus.ForeColor = Color.Red;
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.Evaluation:	  // license is in evaluation and has not expired...
					btnContinue.Enabled = true;
					btnUpdateLicense.Enabled = true;
					lblStatus.Text = "Evaluation Started";
					lblStatus.ForeColor = Color.Red;
					// Sizes and colors the bar before it is made visible below.
					UpdateEvaluationBar();
					lblFront.Visible = true;
					lblBack.Visible = true;
					lblMinutes.Visible = true;
					lblEval1.Visible = true;
					lblEval2.Visible = true;
					break;
				case LicenseStatuses.Expired:		 //  License has expired...
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = true;
					lblStatus.Text = "Evaluation Expired";
					lblStatus.ForeColor = Color.Red;
					UpdateEvaluationBar();
					lblFront.Visible = true;
					lblBack.Visible = true;
					lblMinutes.Visible = true;
					lblEval1.Visible = true;
					lblEval2.Visible = true;
					break;
				case LicenseStatuses.Activated:		   // license is Active Click on Continue to Launch window.
					btnContinue.Enabled = true;
					btnUpdateLicense.Enabled = true;
					lblStatus.Text = "Product Activated";
					lblStatus.ForeColor = Color.Green;
					// The license tree is rebuilt only for this status.
					LoadLicenseTree();
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.Missing:
					btnActivate.Enabled = false;
					btnDeactivate.Enabled = false;
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = false;
					lblStatus.Text = "License Missing";
					lblStatus.ForeColor = Color.Red;
					trvLicenseInfo.Enabled = false;
					trvLicenseInfo.BackColor = Color.LightGray;
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.Deactivated:
					btnActivate.Enabled = true;
					btnDeactivate.Enabled = true;
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = false;
					lblStatus.Text = "Product Deactivated";
					lblStatus.ForeColor = Color.Red;
					trvLicenseInfo.Enabled = false;
					trvLicenseInfo.BackColor = Color.LightGray;
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.InvalidSystem:
					btnActivate.Enabled = true;
					btnDeactivate.Enabled = true;
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = false;
					lblStatus.Text = "Invalid System";
					lblStatus.ForeColor = Color.Red;
					trvLicenseInfo.Enabled = false;
					trvLicenseInfo.BackColor = Color.LightGray;
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.Altered:
					btnActivate.Enabled = false;
					btnDeactivate.Enabled = false;
					btnContinue.Enabled = false;
					btnUpdateLicense.Enabled = false;
					lblStatus.Text = "License Altered";
					lblStatus.ForeColor = Color.Red;
					trvLicenseInfo.Enabled = false;
					trvLicenseInfo.BackColor = Color.LightGray;
					lblFront.Visible = false;
					lblBack.Visible = false;
					lblMinutes.Visible = false;
					lblEval1.Visible = false;
					lblEval2.Visible = false;
					break;
				case LicenseStatuses.ErrorClose:
					// Setting DialogResult closes the modal form at once with No, the same result
					// as the exit button.
					DialogResult = DialogResult.No;
					break;
			}
		}

		/// <summary>
		/// This method continues through building all the setup for the license system
		/// the constructor for SSCPLicense does all the heavy lifting...
		/// </summary>
		public void InitializeLicense()
		{
			// The final argument is marked by the inline comment as taking the license file
			// directly from the caller.
			genLicense = new SSCPLicense(mainLicenseFilePathAndName, 
				mainLicenseFilePassword, 
				globalAuthorizationCodePassword, 
				GenAppName, 
				fingerPrintOptionsCode,
				true);//licenseFileDirectFromCaller
		}

		/// <summary>
		/// Takes the license returned and loads it into the XML tree for display on the 
		/// main license page.
		/// </summary>
		private void LoadLicenseTree()
		{
			// Clearing first lets this run repeatedly without stacking copies of the license tree.
			trvLicenseInfo.Nodes.Clear();
			// Holds the tree under a throwaway root, so only the License element's node is moved
			// into the view.
			System.Windows.Forms.TreeNode tempNode = new System.Windows.Forms.TreeNode("TempRoot");
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			string tempString = string.Empty;
			genLicense.SSCP.GetUDString(0, out tempString);
			try
			{
				// If parsing fails, a message is shown and the method carries on; with no /License
				// element found it returns, leaving the tree empty.
				doc.LoadXml(tempString);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Failed to load license details", "License Error");
			}
			System.Xml.XmlNode licenseNode = doc.SelectSingleNode("/License");
			if (licenseNode == null)
				return;
			AddNode(tempNode, licenseNode);
			if (tempNode.Nodes.Count == 0)
				return;
			// Moves the first child of the temporary root into the view; it is the License node,
			// since AddNode adds exactly one child for it.
			trvLicenseInfo.Nodes.Add(tempNode.Nodes[0]);
			trvLicenseInfo.Nodes[0].Expand();
		}

		/// <summary>
		/// Called by LoadLicenseTree, adds up to two TreeNodes per XML node; one for the element, and one for its value
		/// </summary>
		private void AddNode(System.Windows.Forms.TreeNode currentTreeNode, System.Xml.XmlNode currentXMLNode)
		{
			// Case-insensitive match: elements named SYSTEMINFO or INVALIDLICENSE, and everything
			// beneath them, are left out of the display.
			if (string.Compare(currentXMLNode.Name, "SYSTEMINFO", true) == 0
				|| string.Compare(currentXMLNode.Name, "INVALIDLICENSE", true) == 0)
				return;//for our display purposes we don't need to show this information on the license.
			// Each element's node text starts as the element name, and its value is appended after
			// ":  ".
			System.Windows.Forms.TreeNode currentDisplayNode = currentTreeNode.Nodes.Add(currentXMLNode.Name);
			if (string.Compare(currentXMLNode.Name, "MODULE", true) == 0)
				currentModuleNode = currentDisplayNode;

			if (currentXMLNode.HasChildNodes)
			{
				foreach (System.Xml.XmlNode xmlNode in currentXMLNode.ChildNodes)
				{
					// At the first text child, the value is appended and the method returns, so
					// later children of the same element are not visited.
					if (string.Compare(xmlNode.Name, "#TEXT", true) == 0)
					{
						if (currentXMLNode.Name.Contains("StartDate") || currentXMLNode.Name.Contains("LastContact"))
						{
							double startDate = 0;
							// Date-like values are stored as numbers. One that parses with
							// invariant rules is shown as a local date and minute; otherwise the
							// raw text is kept.
							if (Localization.TryParseDoubleInvariant(xmlNode.Value, out startDate))
								currentDisplayNode.Text += ":  " + Genesis.Localization.GetDateTimeMinuteStringFromUniversal(startDate);
							else
								currentDisplayNode.Text += ":  " + xmlNode.Value;
						}
						else if (currentXMLNode.Name.Contains("SystemType"))
						{
							// One SystemType value is shown under a different display name; all
							// others appear as stored.
							if (string.Compare(xmlNode.Value, "Dimetra", true, System.Globalization.CultureInfo.CurrentCulture) == 0)
								currentDisplayNode.Text += ":  SmartZone";
							else
								currentDisplayNode.Text += ":  " + xmlNode.Value;
						} 
						else
							currentDisplayNode.Text += ":  " + xmlNode.Value;

						// For example, a FILENAME of "Report.dll" relabels the enclosing MODULE
						// node as "Module: Report". It assumes a MODULE element was already seen.
						if (string.Compare(currentXMLNode.Name, "FILENAME", true) == 0)
							currentModuleNode.Text = "Module: " + xmlNode.Value.Replace(".dll", string.Empty);

						return;
					}
					else
						AddNode(currentDisplayNode, xmlNode);
					
				}
			}
			else
				currentDisplayNode.Text += ":  " + currentXMLNode.InnerText;
		}

		/// <summary>
		/// This initializes the license components and sets all the branding in the license to
		/// reskin the license page.
		/// </summary>
		private void InitializeLicenseComponents()
		{
			if (genLicense != null && genLicense.xmlLicense != null)
			{
				// Reads branding from the license built by InitializeLicense; empty or missing
				// branding falls back to the default just below.
				Branding = genLicense.xmlLicense.GetLicenseProperty("Branding");
			}
			// set default if it's missing...
			if (string.IsNullOrEmpty(Branding))
				Branding = "Genesis";
			if (!string.IsNullOrEmpty(Branding))
			{
				string controlType = string.Empty;
				// Calls BeginInit on GenDX controls, found by their type name, before
				// InitializeComponent, and EndInit on them afterwards, so their layout is applied
				// once all properties are set.
				for (int i = 0; i < Controls.Count; i++)
				{
					controlType = Controls[i].GetType().ToString();
					if (controlType.IndexOf("GenDX.") >= 0)
						((System.ComponentModel.ISupportInitialize)(GenDX.gdiControl)Controls[i]).BeginInit();
				}
				InitializeComponent();
				for (int i = 0; i < Controls.Count; i++)
				{
					controlType = Controls[i].GetType().ToString();
					if (controlType.IndexOf("GenDX.") >= 0)
						((System.ComponentModel.ISupportInitialize)(GenDX.gdiControl)Controls[i]).EndInit();
				}
			}
			else
				InitializeComponent();
		}

		/// <summary>
		/// Updates the evaluation bar with the current use against the allowed use
		/// from the license.
		/// </summary>
		private void UpdateEvaluationBar()
		{
			int globalTicks = 0;
			int globalTicksAllowed = 0;

			// Ticks used and ticks allowed come from the license and are shown as "used of
			// allowed" in lblMinutes.
			globalTicks = genLicense.GetGlobalTicks();
			globalTicksAllowed = genLicense.GetGlobalTicksAllowed();


			// Example: 45 of 60 gives 0.75, which is not below 0.75, so the bar is Orange and 150
			// pixels wide; 30 of 60 gives 0.5, which is Yellow and 100 pixels.
			double ticksRatio = Convert.ToDouble(globalTicks) / Convert.ToDouble(globalTicksAllowed);
			if (ticksRatio < 0.50)
				lblFront.BackColor = Color.LimeGreen;
			else if (ticksRatio < 0.75)
				lblFront.BackColor = Color.Yellow;
			else if (ticksRatio < 0.90)
				lblFront.BackColor = Color.Orange;
			else
				lblFront.BackColor = Color.Red;

			// Scales the bar to the 200-pixel width of lblBack, which it sits inside.
			lblFront.Width = (int)(200 * ticksRatio);
			lblMinutes.Text = globalTicks.ToString() + " of " + globalTicksAllowed.ToString();
		}

	}
}
