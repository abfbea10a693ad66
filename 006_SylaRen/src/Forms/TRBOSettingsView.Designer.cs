namespace SylaRen.Forms
{
    partial class TRBOSettingsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TRBOSettingsView));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtAuthentication = new System.Windows.Forms.TextBox();
            this.lblAuthenticationLabel = new System.Windows.Forms.Label();
            this.nudPeerID = new System.Windows.Forms.NumericUpDown();
            this.lblPeerIdLabel = new System.Windows.Forms.Label();
            this.btnEditIpAddresses = new System.Windows.Forms.Button();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.lblPortLabel = new System.Windows.Forms.Label();
            this.lblHostName = new System.Windows.Forms.Label();
            this.chkOTALogging = new System.Windows.Forms.CheckBox();
            this.cbSource = new System.Windows.Forms.ComboBox();
            this.lblSourceLabel = new System.Windows.Forms.Label();
            this.txtRFControlStationIPAddresses = new System.Windows.Forms.TextBox();
            this.chkShowLePackets = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudPeerID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(233, 173);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(152, 173);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 26;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtAuthentication
            // 
            this.txtAuthentication.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuthentication.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAuthentication.ForeColor = System.Drawing.Color.Black;
            this.txtAuthentication.Location = new System.Drawing.Point(106, 121);
            this.txtAuthentication.MaxLength = 40;
            this.txtAuthentication.Name = "txtAuthentication";
            this.txtAuthentication.PasswordChar = '*';
            this.txtAuthentication.Size = new System.Drawing.Size(200, 20);
            this.txtAuthentication.TabIndex = 15;
            this.txtAuthentication.UseSystemPasswordChar = true;
            this.txtAuthentication.TextChanged += new System.EventHandler(this.txtAuthentication_TextChanged);
            this.txtAuthentication.Leave += new System.EventHandler(this.txtAuthentication_Leave);
            // 
            // lblAuthenticationLabel
            // 
            this.lblAuthenticationLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblAuthenticationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuthenticationLabel.ForeColor = System.Drawing.Color.Black;
            this.lblAuthenticationLabel.Location = new System.Drawing.Point(11, 124);
            this.lblAuthenticationLabel.Name = "lblAuthenticationLabel";
            this.lblAuthenticationLabel.Size = new System.Drawing.Size(89, 20);
            this.lblAuthenticationLabel.TabIndex = 14;
            this.lblAuthenticationLabel.Text = "Authentication";
            // 
            // nudPeerID
            // 
            this.nudPeerID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPeerID.Location = new System.Drawing.Point(106, 93);
            this.nudPeerID.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPeerID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPeerID.Name = "nudPeerID";
            this.nudPeerID.Size = new System.Drawing.Size(72, 20);
            this.nudPeerID.TabIndex = 11;
            this.nudPeerID.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudPeerID.ValueChanged += new System.EventHandler(this.nudPeerID_ValueChanged);
            // 
            // lblPeerIdLabel
            // 
            this.lblPeerIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeerIdLabel.Location = new System.Drawing.Point(11, 95);
            this.lblPeerIdLabel.Name = "lblPeerIdLabel";
            this.lblPeerIdLabel.Size = new System.Drawing.Size(59, 20);
            this.lblPeerIdLabel.TabIndex = 10;
            this.lblPeerIdLabel.Text = "Peer ID";
            // 
            // btnEditIpAddresses
            // 
            this.btnEditIpAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditIpAddresses.Location = new System.Drawing.Point(254, 40);
            this.btnEditIpAddresses.Name = "btnEditIpAddresses";
            this.btnEditIpAddresses.Size = new System.Drawing.Size(52, 19);
            this.btnEditIpAddresses.TabIndex = 4;
            this.btnEditIpAddresses.Text = "Edit...";
            this.btnEditIpAddresses.UseVisualStyleBackColor = true;
            this.btnEditIpAddresses.Visible = false;
            this.btnEditIpAddresses.Click += new System.EventHandler(this.btnEditIpAddresses_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIPAddress.ForeColor = System.Drawing.Color.Black;
            this.txtIPAddress.Location = new System.Drawing.Point(106, 39);
            this.txtIPAddress.MaxLength = 126;
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(142, 20);
            this.txtIPAddress.TabIndex = 3;
            this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
            // 
            // nudPort
            // 
            this.nudPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPort.Location = new System.Drawing.Point(106, 65);
            this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(72, 20);
            this.nudPort.TabIndex = 6;
            this.nudPort.Value = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudPort.ValueChanged += new System.EventHandler(this.nudPort_ValueChanged);
            // 
            // lblPortLabel
            // 
            this.lblPortLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblPortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortLabel.ForeColor = System.Drawing.Color.Black;
            this.lblPortLabel.Location = new System.Drawing.Point(11, 67);
            this.lblPortLabel.Name = "lblPortLabel";
            this.lblPortLabel.Size = new System.Drawing.Size(87, 20);
            this.lblPortLabel.TabIndex = 5;
            this.lblPortLabel.Text = "Port";
            // 
            // lblHostName
            // 
            this.lblHostName.BackColor = System.Drawing.SystemColors.Control;
            this.lblHostName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHostName.ForeColor = System.Drawing.Color.Black;
            this.lblHostName.Location = new System.Drawing.Point(11, 42);
            this.lblHostName.Name = "lblHostName";
            this.lblHostName.Size = new System.Drawing.Size(84, 17);
            this.lblHostName.TabIndex = 2;
            this.lblHostName.Text = "IP Address";
            // 
            // chkOTALogging
            // 
            this.chkOTALogging.Checked = true;
            this.chkOTALogging.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOTALogging.Location = new System.Drawing.Point(14, 147);
            this.chkOTALogging.Name = "chkOTALogging";
            this.chkOTALogging.Size = new System.Drawing.Size(110, 19);
            this.chkOTALogging.TabIndex = 24;
            this.chkOTALogging.Text = "OTA Logging";
            this.chkOTALogging.UseVisualStyleBackColor = true;
            this.chkOTALogging.Visible = false;
            this.chkOTALogging.CheckedChanged += new System.EventHandler(this.chkOTALogging_CheckedChanged);
            // 
            // cbSource
            // 
            this.cbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSource.ForeColor = System.Drawing.Color.Black;
            this.cbSource.Location = new System.Drawing.Point(106, 12);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new System.Drawing.Size(200, 21);
            this.cbSource.TabIndex = 1;
            this.cbSource.SelectedIndexChanged += new System.EventHandler(this.cbSource_SelectedIndexChanged);
            // 
            // lblSourceLabel
            // 
            this.lblSourceLabel.Location = new System.Drawing.Point(11, 15);
            this.lblSourceLabel.Name = "lblSourceLabel";
            this.lblSourceLabel.Size = new System.Drawing.Size(95, 18);
            this.lblSourceLabel.TabIndex = 0;
            this.lblSourceLabel.Text = "Source";
            // 
            // txtRFControlStationIPAddresses
            // 
            this.txtRFControlStationIPAddresses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRFControlStationIPAddresses.ForeColor = System.Drawing.Color.Black;
            this.txtRFControlStationIPAddresses.Location = new System.Drawing.Point(106, 39);
            this.txtRFControlStationIPAddresses.Multiline = true;
            this.txtRFControlStationIPAddresses.Name = "txtRFControlStationIPAddresses";
            this.txtRFControlStationIPAddresses.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRFControlStationIPAddresses.Size = new System.Drawing.Size(142, 75);
            this.txtRFControlStationIPAddresses.TabIndex = 27;
            // 
            // chkShowLePackets
            // 
            this.chkShowLePackets.AutoSize = true;
            this.chkShowLePackets.Checked = true;
            this.chkShowLePackets.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowLePackets.Location = new System.Drawing.Point(14, 147);
            this.chkShowLePackets.Name = "chkShowLePackets";
            this.chkShowLePackets.Size = new System.Drawing.Size(208, 17);
            this.chkShowLePackets.TabIndex = 28;
            this.chkShowLePackets.Text = "Show Link Establishment (LE) Packets";
            this.chkShowLePackets.UseVisualStyleBackColor = true;
            this.chkShowLePackets.Visible = false;
            this.chkShowLePackets.CheckedChanged += new System.EventHandler(this.chkShowLePackets_CheckedChanged);
            // 
            // TRBOSettingsView
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 205);
            this.ControlBox = false;
            this.Controls.Add(this.txtRFControlStationIPAddresses);
            this.Controls.Add(this.cbSource);
            this.Controls.Add(this.lblSourceLabel);
            this.Controls.Add(this.txtAuthentication);
            this.Controls.Add(this.lblAuthenticationLabel);
            this.Controls.Add(this.nudPeerID);
            this.Controls.Add(this.lblPeerIdLabel);
            this.Controls.Add(this.btnEditIpAddresses);
            this.Controls.Add(this.txtIPAddress);
            this.Controls.Add(this.nudPort);
            this.Controls.Add(this.lblPortLabel);
            this.Controls.Add(this.lblHostName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkOTALogging);
            this.Controls.Add(this.chkShowLePackets);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TRBOSettingsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TRBO Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudPeerID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtAuthentication;
        private System.Windows.Forms.Label lblAuthenticationLabel;
        private System.Windows.Forms.NumericUpDown nudPeerID;
        private System.Windows.Forms.Label lblPeerIdLabel;
        private System.Windows.Forms.Button btnEditIpAddresses;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.Label lblPortLabel;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.CheckBox chkOTALogging;
        private System.Windows.Forms.ComboBox cbSource;
        private System.Windows.Forms.Label lblSourceLabel;
        private System.Windows.Forms.TextBox txtRFControlStationIPAddresses;
        private System.Windows.Forms.CheckBox chkShowLePackets;
    }
}
