namespace GenWatchHelper
{
    partial class FormLogin
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogin));
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHost = new System.Windows.Forms.Label();
            this.lblDatabaseInfo2 = new System.Windows.Forms.Label();
            this.lblDatabaseInfo1 = new System.Windows.Forms.Label();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.tbDatabase = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.cmbHost = new System.Windows.Forms.ComboBox();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblDemoPwd = new System.Windows.Forms.Label();
            this.ssStatus.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(104, 42);
            this.tbUserName.MaxLength = 50;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(169, 20);
            this.tbUserName.TabIndex = 0;
            this.ttTip.SetToolTip(this.tbUserName, "User Name");
            this.tbUserName.Enter += new System.EventHandler(this.InputControl_Enter);
            this.tbUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputControl_KeyPress);
            // 
            // lblPassword
            // 
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Location = new System.Drawing.Point(15, 75);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(77, 23);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "Password:";
            // 
            // lblUserName
            // 
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Location = new System.Drawing.Point(15, 45);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(77, 23);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "Username:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(104, 72);
            this.tbPassword.MaxLength = 128;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(169, 20);
            this.tbPassword.TabIndex = 1;
            this.ttTip.SetToolTip(this.tbPassword, "User Password");
            this.tbPassword.Enter += new System.EventHandler(this.InputControl_Enter);
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputControl_KeyPress);
            // 
            // btnLogin
            // 
            this.btnLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogin.BackColor = System.Drawing.SystemColors.Control;
            this.btnLogin.Location = new System.Drawing.Point(26, 18);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 0;
            this.btnLogin.Text = "Login";
            this.ttTip.SetToolTip(this.btnLogin, "Log in using the above options");
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.Location = new System.Drawing.Point(109, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Cancel";
            this.ttTip.SetToolTip(this.btnClose, "Cancel login and close this window");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblHost
            // 
            this.lblHost.ForeColor = System.Drawing.Color.Black;
            this.lblHost.Location = new System.Drawing.Point(15, 10);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(240, 16);
            this.lblHost.TabIndex = 4;
            this.lblHost.Text = "Enter the Host machine name:";
            // 
            // lblDatabaseInfo2
            // 
            this.lblDatabaseInfo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabaseInfo2.ForeColor = System.Drawing.Color.Red;
            this.lblDatabaseInfo2.Location = new System.Drawing.Point(15, 124);
            this.lblDatabaseInfo2.Name = "lblDatabaseInfo2";
            this.lblDatabaseInfo2.Size = new System.Drawing.Size(240, 52);
            this.lblDatabaseInfo2.TabIndex = 12;
            this.lblDatabaseInfo2.Text = "Note: The Database Machine Name option can be changed only by Admin users. Changing the database machine will forcibly close all connected screens, including this one.";
            // 
            // lblDatabaseInfo1
            // 
            this.lblDatabaseInfo1.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseInfo1.Location = new System.Drawing.Point(15, 108);
            this.lblDatabaseInfo1.Name = "lblDatabaseInfo1";
            this.lblDatabaseInfo1.Size = new System.Drawing.Size(240, 16);
            this.lblDatabaseInfo1.TabIndex = 11;
            this.lblDatabaseInfo1.Text = "(setting this option will change database for host)";
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdvanced.Location = new System.Drawing.Point(190, 18);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(86, 23);
            this.btnAdvanced.TabIndex = 2;
            this.btnAdvanced.Text = "Advanced >>";
            this.ttTip.SetToolTip(this.btnAdvanced, "View/change the Host and Database machine names");
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // tbDatabase
            // 
            this.tbDatabase.Location = new System.Drawing.Point(18, 85);
            this.tbDatabase.MaxLength = 128;
            this.tbDatabase.Name = "tbDatabase";
            this.tbDatabase.Size = new System.Drawing.Size(249, 20);
            this.tbDatabase.TabIndex = 1;
            this.tbDatabase.Enter += new System.EventHandler(this.InputControl_Enter);
            this.tbDatabase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputControl_KeyPress);
            // 
            // lblDatabase
            // 
            this.lblDatabase.ForeColor = System.Drawing.Color.Black;
            this.lblDatabase.Location = new System.Drawing.Point(15, 66);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(240, 16);
            this.lblDatabase.TabIndex = 8;
            this.lblDatabase.Text = "Set Database machine name for Host:";
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus,
            this.pbStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 360);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(288, 22);
            this.ssStatus.SizingGrip = false;
            this.ssStatus.TabIndex = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(72, 17);
            this.lblStatus.Text = "Login Status";
            // 
            // pbStatus
            // 
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Size = new System.Drawing.Size(100, 16);
            this.pbStatus.Visible = false;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnLogin);
            this.pnlFooter.Controls.Add(this.btnClose);
            this.pnlFooter.Controls.Add(this.btnAdvanced);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 304);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(288, 56);
            this.pnlFooter.TabIndex = 3;
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.pnlAdvanced.Controls.Add(this.cmbHost);
            this.pnlAdvanced.Controls.Add(this.lblHost);
            this.pnlAdvanced.Controls.Add(this.lblDatabaseInfo2);
            this.pnlAdvanced.Controls.Add(this.lblDatabase);
            this.pnlAdvanced.Controls.Add(this.lblDatabaseInfo1);
            this.pnlAdvanced.Controls.Add(this.tbDatabase);
            this.pnlAdvanced.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAdvanced.Location = new System.Drawing.Point(0, 105);
            this.pnlAdvanced.Name = "pnlAdvanced";
            this.pnlAdvanced.Size = new System.Drawing.Size(288, 199);
            this.pnlAdvanced.TabIndex = 2;
            this.pnlAdvanced.Visible = false;
            // 
            // cmbHost
            // 
            this.cmbHost.FormattingEnabled = true;
            this.cmbHost.Location = new System.Drawing.Point(18, 29);
            this.cmbHost.Name = "cmbHost";
            this.cmbHost.Size = new System.Drawing.Size(249, 21);
            this.cmbHost.TabIndex = 0;
            this.cmbHost.SelectedIndexChanged += new System.EventHandler(this.cmbHost_SelectedIndexChanged);
            this.cmbHost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputControl_KeyPress);
            // 
            // lblDemoPwd
            // 
            this.lblDemoPwd.AutoSize = true;
            this.lblDemoPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemoPwd.ForeColor = System.Drawing.Color.Red;
            this.lblDemoPwd.Location = new System.Drawing.Point(15, 15);
            this.lblDemoPwd.Name = "lblDemoPwd";
            this.lblDemoPwd.Size = new System.Drawing.Size(233, 13);
            this.lblDemoPwd.TabIndex = 13;
            this.lblDemoPwd.Text = "Demo Username: Admin Password: DemoAdmin";
            this.lblDemoPwd.Visible = false;
            // 
            // FormLogin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(288, 382);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.lblDemoPwd);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.ssStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Activated += new System.EventHandler(this.FormLogin_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
            this.Shown += new System.EventHandler(this.FormLogin_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InputControl_KeyPress);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
