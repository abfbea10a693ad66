/*
 * Modal dialog that edits a database server name and an instance name and returns them in public
 * fields. The constructor seeds the text box and the combo from its arguments, adding the instance
 * to the preset list when it is not already there. OK copies the trimmed control text back into
 * the fields. Cancel leaves them holding the constructor arguments, so callers should check the
 * dialog result before reading them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GenEnumerationLib;

namespace GenWatchHelper.Forms
{
    /// <summary>
    /// Form to select the data source (database server and database instance).
    /// </summary>
    public class frmDataSourceSelector : frmDialogMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDatabaseServerName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDatabaseInstance;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDatabaseServer;
        private System.Windows.Forms.ToolTip ttTip;
        private System.Windows.Forms.Label lblGWInfo;

        /// <summary>
        /// Display the form to select a database based on the supplied database server name and database instance name.
        /// </summary>
        /// <param name="databaseServerName">Name or IP Address of the database server.</param>
        /// <param name="databaseInstanceName">Instance on the database server of the database to use.</param>
        /// <param name="displayGWDatabaseInfo">True if the user should see a message about the common GW database instance names.</param>
        public frmDataSourceSelector(string databaseServerName, string databaseInstanceName, bool displayGWDatabaseInfo)
            : this(databaseServerName, databaseInstanceName)
        {
            // The chained constructor has already built the controls and seeded the values, so
            // only the info label's visibility is set here.
            this.lblGWInfo.Visible = displayGWDatabaseInfo;
        }

        /// <summary>
        /// Read by the caller after ShowDialog returns; they change only when OK is clicked.
        /// </summary>
        public string DatabaseServerName = string.Empty;
        public string DatabaseInstanceName = string.Empty;

        public frmDataSourceSelector(string databaseServerName, string databaseInstanceName)
        {
            InitializeComponent();

            this.DatabaseServerName = databaseServerName;
            this.DatabaseInstanceName = databaseInstanceName;

            this.txtDatabaseServer.Text = this.DatabaseServerName;
            // The instance must be in Items for SelectedItem to pick it; a preset such as GW is
            // not added a second time.
            if (!this.cbDatabaseInstance.Items.Contains(this.DatabaseInstanceName))
            {
                this.cbDatabaseInstance.Items.Add(this.DatabaseInstanceName);
            }
            this.cbDatabaseInstance.SelectedItem = this.DatabaseInstanceName;
            
            SetGuiBranding();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Typed text wins over the list selection, and surrounding spaces are dropped, e.g. "
            // GW_Restore " becomes "GW_Restore"; an empty entry is accepted as is.
            this.DatabaseServerName = this.txtDatabaseServer.Text.Trim();
            this.DatabaseInstanceName = this.cbDatabaseInstance.Text.Trim();

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both text inputs are wired to this handler; the override only forwards to the base
        /// handler.
        /// </summary>
        protected override void Control_TextChanged(object sender, System.EventArgs e)
        {
            base.Control_TextChanged(sender, e);
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSourceSelector));
            this.lblDatabaseServerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDatabaseInstance = new System.Windows.Forms.ComboBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDatabaseServer = new System.Windows.Forms.TextBox();
            this.ttTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblGWInfo = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDatabaseServerName
            // 
            this.lblDatabaseServerName.BackColor = System.Drawing.SystemColors.Control;
            this.lblDatabaseServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDatabaseServerName.Location = new System.Drawing.Point(12, 82);
            this.lblDatabaseServerName.Name = "lblDatabaseServerName";
            this.lblDatabaseServerName.Size = new System.Drawing.Size(117, 20);
            this.lblDatabaseServerName.TabIndex = 3;
            this.lblDatabaseServerName.Text = "Database Server:";
            this.lblDatabaseServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Database Instance:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDatabaseInstance
            // 
            this.cbDatabaseInstance.FormattingEnabled = true;
            this.cbDatabaseInstance.Items.AddRange(new object[] {
            "GW",
            "GW_Restore"});
            this.cbDatabaseInstance.Location = new System.Drawing.Point(135, 116);
            this.cbDatabaseInstance.MaxLength = 256;
            this.cbDatabaseInstance.Name = "cbDatabaseInstance";
            this.cbDatabaseInstance.Size = new System.Drawing.Size(155, 21);
            this.cbDatabaseInstance.TabIndex = 2;
            this.ttTip.SetToolTip(this.cbDatabaseInstance, "Choose the database instance on the Database Server.  The common instance names are provided in this list.  You may also type in an instance name.");
            this.cbDatabaseInstance.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 160);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(307, 40);
            this.pnlBottom.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.ttTip.SetToolTip(this.btnCancel, "Click here to cancel this selection.");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(147, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.ttTip.SetToolTip(this.btnOK, "Click here to confirm the Database Server and Database Instance.");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDesc
            // 
            this.lblDesc.Location = new System.Drawing.Point(12, 9);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(278, 30);
            this.lblDesc.TabIndex = 8;
            this.lblDesc.Text = "Choose a database server.  Then choose a database instance on the database server" +
    ". ";
            // 
            // txtDatabaseServer
            // 
            this.txtDatabaseServer.Location = new System.Drawing.Point(135, 83);
            this.txtDatabaseServer.MaxLength = 256;
            this.txtDatabaseServer.Name = "txtDatabaseServer";
            this.txtDatabaseServer.Size = new System.Drawing.Size(155, 20);
            this.txtDatabaseServer.TabIndex = 1;
            this.ttTip.SetToolTip(this.txtDatabaseServer, "Enter the IP address or name of the machine hosting the database.");
            this.txtDatabaseServer.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblGWInfo
            // 
            this.lblGWInfo.Location = new System.Drawing.Point(12, 39);
            this.lblGWInfo.Name = "lblGWInfo";
            this.lblGWInfo.Size = new System.Drawing.Size(278, 30);
            this.lblGWInfo.TabIndex = 9;
            this.lblGWInfo.Text = "The primary database instance is GW.  The suggested restored database instance is" +
    " GW_Restore.";
            // 
            // frmDataSourceSelector
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(307, 200);
            this.Controls.Add(this.lblGWInfo);
            this.Controls.Add(this.txtDatabaseServer);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.cbDatabaseInstance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDatabaseServerName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDataSourceSelector";
            this.Text = "Data Source Selector";
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
