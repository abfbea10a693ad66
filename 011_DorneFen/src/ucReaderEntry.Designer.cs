namespace DorneFen
{
	partial class ucReaderEntry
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.stxtUnit = new DrasaRex.Windows.Forms.SuperTextBox();
			this.lblUnitLabel = new System.Windows.Forms.Label();
			this.btnSecurity = new System.Windows.Forms.Button();
			this.stxtPipe = new DrasaRex.Windows.Forms.SuperTextBox();
			this.lblConnection = new System.Windows.Forms.Label();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.stxtPort = new DrasaRex.Windows.Forms.SuperTextBox();
			this.stxtIpAddress = new DrasaRex.Windows.Forms.SuperTextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.stxtUnit);
			this.groupBox1.Controls.Add(this.lblUnitLabel);
			this.groupBox1.Controls.Add(this.btnSecurity);
			this.groupBox1.Controls.Add(this.stxtPipe);
			this.groupBox1.Controls.Add(this.lblConnection);
			this.groupBox1.Controls.Add(this.btnRemove);
			this.groupBox1.Controls.Add(this.lblPort);
			this.groupBox1.Controls.Add(this.lblAddress);
			this.groupBox1.Controls.Add(this.stxtPort);
			this.groupBox1.Controls.Add(this.stxtIpAddress);
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(378, 113);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// stxtUnit
			// 
			this.stxtUnit.BackColor = System.Drawing.Color.LightPink;
			this.stxtUnit.fAllowedCharacters = "";
			this.stxtUnit.fColorHint = System.Drawing.Color.Gray;
			this.stxtUnit.fColorInvalid = System.Drawing.Color.LightPink;
			this.stxtUnit.fColorUnvalidated = System.Drawing.SystemColors.Window;
			this.stxtUnit.fColorValid = System.Drawing.Color.White;
			this.stxtUnit.fEmptyValidity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
			this.stxtUnit.fHintText = "";
			this.stxtUnit.fHintTextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.stxtUnit.fRegularExpression = "";
			this.stxtUnit.fShowHint = false;
			this.stxtUnit.fShowPasteAlert = false;
			this.stxtUnit.fShowValidity = true;
			this.stxtUnit.Location = new System.Drawing.Point(70, 66);
			this.stxtUnit.Name = "stxtUnit";
			this.stxtUnit.Size = new System.Drawing.Size(207, 20);
			this.stxtUnit.TabIndex = 9;
			this.stxtUnit.ExternalValidation += new DrasaRex.Windows.Forms.SuperTextBox.ValidationEventHandler(this.stxtUnit_ExternalValidation);
			// 
			// lblUnitLabel
			// 
			this.lblUnitLabel.AutoSize = true;
			this.lblUnitLabel.Location = new System.Drawing.Point(-3, 69);
			this.lblUnitLabel.Name = "lblUnitLabel";
			this.lblUnitLabel.Size = new System.Drawing.Size(67, 13);
			this.lblUnitLabel.TabIndex = 8;
			this.lblUnitLabel.Text = "Unit Address";
			// 
			// btnSecurity
			// 
			this.btnSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSecurity.Location = new System.Drawing.Point(288, 87);
			this.btnSecurity.Name = "btnSecurity";
			this.btnSecurity.Size = new System.Drawing.Size(55, 20);
			this.btnSecurity.TabIndex = 7;
			this.btnSecurity.TabStop = false;
			this.btnSecurity.Text = "Security";
			this.btnSecurity.UseVisualStyleBackColor = true;
			this.btnSecurity.Click += new System.EventHandler(this.btnSecurity_Click);
			// 
			// stxtPipe
			// 
			this.stxtPipe.BackColor = System.Drawing.Color.LightPink;
			this.stxtPipe.fAllowedCharacters = "";
			this.stxtPipe.fColorHint = System.Drawing.Color.Gray;
			this.stxtPipe.fColorInvalid = System.Drawing.Color.LightPink;
			this.stxtPipe.fColorUnvalidated = System.Drawing.SystemColors.Window;
			this.stxtPipe.fColorValid = System.Drawing.Color.White;
			this.stxtPipe.fEmptyValidity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
			this.stxtPipe.fHintText = "";
			this.stxtPipe.fHintTextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.stxtPipe.fRegularExpression = "";
			this.stxtPipe.fShowHint = false;
			this.stxtPipe.fShowPasteAlert = false;
			this.stxtPipe.fShowValidity = true;
			this.stxtPipe.Location = new System.Drawing.Point(70, 40);
			this.stxtPipe.Name = "stxtPipe";
			this.stxtPipe.Size = new System.Drawing.Size(207, 20);
			this.stxtPipe.TabIndex = 6;
			// 
			// lblConnection
			// 
			this.lblConnection.AutoSize = true;
			this.lblConnection.Location = new System.Drawing.Point(36, 42);
			this.lblConnection.Name = "lblConnection";
			this.lblConnection.Size = new System.Drawing.Size(28, 13);
			this.lblConnection.TabIndex = 5;
			this.lblConnection.Text = "Pipe";
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemove.ForeColor = System.Drawing.Color.Red;
			this.btnRemove.Location = new System.Drawing.Point(349, 87);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(23, 20);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.TabStop = false;
			this.btnRemove.Text = "X";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(283, 17);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(26, 13);
			this.lblPort.TabIndex = 3;
			this.lblPort.Text = "Port";
			// 
			// lblAddress
			// 
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new System.Drawing.Point(6, 16);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(58, 13);
			this.lblAddress.TabIndex = 2;
			this.lblAddress.Text = "IP Address";
			// 
			// stxtPort
			// 
			this.stxtPort.BackColor = System.Drawing.Color.LightPink;
			this.stxtPort.fAllowedCharacters = "";
			this.stxtPort.fColorHint = System.Drawing.Color.Gray;
			this.stxtPort.fColorInvalid = System.Drawing.Color.LightPink;
			this.stxtPort.fColorUnvalidated = System.Drawing.SystemColors.Window;
			this.stxtPort.fColorValid = System.Drawing.Color.White;
			this.stxtPort.fEmptyValidity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
			this.stxtPort.fHintText = "";
			this.stxtPort.fHintTextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.stxtPort.fRegularExpression = "";
			this.stxtPort.fShowHint = false;
			this.stxtPort.fShowPasteAlert = false;
			this.stxtPort.fShowValidity = true;
			this.stxtPort.Location = new System.Drawing.Point(315, 14);
			this.stxtPort.Name = "stxtPort";
			this.stxtPort.Size = new System.Drawing.Size(55, 20);
			this.stxtPort.TabIndex = 1;
			// 
			// stxtIpAddress
			// 
			this.stxtIpAddress.BackColor = System.Drawing.Color.LightPink;
			this.stxtIpAddress.fAllowedCharacters = "";
			this.stxtIpAddress.fColorHint = System.Drawing.Color.Gray;
			this.stxtIpAddress.fColorInvalid = System.Drawing.Color.LightPink;
			this.stxtIpAddress.fColorUnvalidated = System.Drawing.SystemColors.Window;
			this.stxtIpAddress.fColorValid = System.Drawing.Color.White;
			this.stxtIpAddress.fEmptyValidity = DrasaRex.Windows.Forms.SuperTextBox.Validity.Invalid;
			this.stxtIpAddress.fHintText = "";
			this.stxtIpAddress.fHintTextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.stxtIpAddress.fRegularExpression = "";
			this.stxtIpAddress.fShowHint = false;
			this.stxtIpAddress.fShowPasteAlert = false;
			this.stxtIpAddress.fShowValidity = true;
			this.stxtIpAddress.Location = new System.Drawing.Point(70, 14);
			this.stxtIpAddress.Name = "stxtIpAddress";
			this.stxtIpAddress.Size = new System.Drawing.Size(207, 20);
			this.stxtIpAddress.TabIndex = 0;
			// 
			// ucReaderEntry
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Name = "ucReaderEntry";
			this.Size = new System.Drawing.Size(384, 119);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSecurity;
        private DrasaRex.Windows.Forms.SuperTextBox stxtPipe;
		private System.Windows.Forms.Label lblConnection;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblAddress;
        private DrasaRex.Windows.Forms.SuperTextBox stxtPort;
        private DrasaRex.Windows.Forms.SuperTextBox stxtIpAddress;
        private DrasaRex.Windows.Forms.SuperTextBox stxtUnit;
        private System.Windows.Forms.Label lblUnitLabel;
	}
}
