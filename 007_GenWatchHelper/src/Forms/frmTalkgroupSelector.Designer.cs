namespace GenWatchHelper.Forms
{
    public partial class frmTalkgroupSelector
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTalkgroupSelector));
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblTGId = new System.Windows.Forms.Label();
            this.lblSystemIdValue = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.cbLocationAgency = new System.Windows.Forms.ComboBox();
            this.lblLocationAgency = new System.Windows.Forms.Label();
            this.txtCADIAlias = new System.Windows.Forms.TextBox();
            this.lblCadiAlias = new System.Windows.Forms.Label();
            this.lvList = new System.Windows.Forms.ListView();
            this.colSystemID = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.colCADIAlias = new System.Windows.Forms.ColumnHeader();
            this.colLocation = new System.Windows.Forms.ColumnHeader();
            this.colModulationType = new System.Windows.Forms.ColumnHeader();
            this.colBand = new System.Windows.Forms.ColumnHeader();
            this.colSecurity = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 358);
            this.pnlBottom.Size = new System.Drawing.Size(860, 58);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(172, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(243, 20);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cbLocationAgency);
            this.pnlTop.Controls.Add(this.lblLocationAgency);
            this.pnlTop.Controls.Add(this.txtCADIAlias);
            this.pnlTop.Controls.Add(this.lblCadiAlias);
            this.pnlTop.Controls.Add(this.txtAlias);
            this.pnlTop.Controls.Add(this.lblAlias);
            this.pnlTop.Controls.Add(this.txtId);
            this.pnlTop.Controls.Add(this.lblTGId);
            this.pnlTop.Controls.Add(this.lblSystemIdValue);
            this.pnlTop.Controls.Add(this.lblSystemId);
            this.pnlTop.Size = new System.Drawing.Size(860, 138);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemIdValue, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblTGId, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblCadiAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtCADIAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblLocationAgency, 0);
            this.pnlTop.Controls.SetChildIndex(this.cbLocationAgency, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(1, 102);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.lvList);
            this.pnlGrid.Location = new System.Drawing.Point(0, 138);
            this.pnlGrid.Size = new System.Drawing.Size(860, 220);
            // 
            // lblAlias
            // 
            this.lblAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(15, 75);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(157, 16);
            this.lblAlias.TabIndex = 168;
            this.lblAlias.Text = "Alias (Contains):";
            // 
            // txtId
            // 
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Location = new System.Drawing.Point(166, 43);
            this.txtId.MaxLength = 16;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(144, 20);
            this.txtId.TabIndex = 1;
            this.txtId.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtId.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblTGId
            // 
            this.lblTGId.BackColor = System.Drawing.SystemColors.Control;
            this.lblTGId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTGId.Location = new System.Drawing.Point(15, 45);
            this.lblTGId.Name = "lblTGId";
            this.lblTGId.Size = new System.Drawing.Size(157, 16);
            this.lblTGId.TabIndex = 3;
            this.lblTGId.Text = "Talkgroup ID (Contains):";
            // 
            // lblSystemIdValue
            // 
            this.lblSystemIdValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSystemIdValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSystemIdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemIdValue.Location = new System.Drawing.Point(166, 14);
            this.lblSystemIdValue.Name = "lblSystemIdValue";
            this.lblSystemIdValue.Size = new System.Drawing.Size(144, 20);
            this.lblSystemIdValue.TabIndex = 2;
            // 
            // txtAlias
            // 
            this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlias.Location = new System.Drawing.Point(166, 73);
            this.txtAlias.MaxLength = 200;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(144, 20);
            this.txtAlias.TabIndex = 2;
            this.txtAlias.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtAlias.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtAlias.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblSystemId
            // 
            this.lblSystemId.BackColor = System.Drawing.SystemColors.Control;
            this.lblSystemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemId.Location = new System.Drawing.Point(15, 15);
            this.lblSystemId.Name = "lblSystemId";
            this.lblSystemId.Size = new System.Drawing.Size(157, 16);
            this.lblSystemId.TabIndex = 1;
            this.lblSystemId.Text = "System ID:";
            // 
            // cbLocationAgency
            // 
            this.cbLocationAgency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocationAgency.FormattingEnabled = true;
            this.cbLocationAgency.Location = new System.Drawing.Point(439, 102);
            this.cbLocationAgency.Name = "cbLocationAgency";
            this.cbLocationAgency.Size = new System.Drawing.Size(289, 21);
            this.cbLocationAgency.TabIndex = 4;
            this.cbLocationAgency.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblLocationAgency
            // 
            this.lblLocationAgency.BackColor = System.Drawing.SystemColors.Control;
            this.lblLocationAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationAgency.Location = new System.Drawing.Point(328, 105);
            this.lblLocationAgency.Name = "lblLocationAgency";
            this.lblLocationAgency.Size = new System.Drawing.Size(144, 16);
            this.lblLocationAgency.TabIndex = 179;
            this.lblLocationAgency.Text = "Location : Agency:";
            // 
            // txtCADIAlias
            // 
            this.txtCADIAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCADIAlias.Location = new System.Drawing.Point(166, 103);
            this.txtCADIAlias.MaxLength = 8;
            this.txtCADIAlias.Name = "txtCADIAlias";
            this.txtCADIAlias.Size = new System.Drawing.Size(144, 20);
            this.txtCADIAlias.TabIndex = 3;
            this.txtCADIAlias.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtCADIAlias.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtCADIAlias.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblCadiAlias
            // 
            this.lblCadiAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblCadiAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCadiAlias.Location = new System.Drawing.Point(15, 105);
            this.lblCadiAlias.Name = "lblCadiAlias";
            this.lblCadiAlias.Size = new System.Drawing.Size(157, 16);
            this.lblCadiAlias.TabIndex = 178;
            this.lblCadiAlias.Text = "CADI Alias (Contains):";
            // 
            // lvList
            // 
            this.lvList.AllowColumnReorder = true;
            this.lvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvList.CheckBoxes = true;
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSystemID,
            this.colID,
            this.colAlias,
            this.colCADIAlias,
            this.colLocation,
            this.colModulationType,
            this.colBand,
            this.colSecurity});
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(15, 15);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(826, 199);
            this.lvList.TabIndex = 6;
            this.lvList.TabStop = false;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_ItemCheck);
            this.lvList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.lvList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colSystemID
            // 
            this.colSystemID.Text = "System ID";
            this.colSystemID.Width = 100;
            // 
            // colID
            // 
            this.colID.Text = "TG ID";
            this.colID.Width = 70;
            // 
            // colAlias
            // 
            this.colAlias.Text = "TG Alias";
            this.colAlias.Width = 117;
            // 
            // colCADIAlias
            // 
            this.colCADIAlias.Text = "CADI Alias";
            this.colCADIAlias.Width = 105;
            // 
            // colLocation
            // 
            this.colLocation.Text = "Location : Agency";
            this.colLocation.Width = 122;
            // 
            // colModulationType
            // 
            this.colModulationType.Text = "Modulation Type";
            this.colModulationType.Width = 98;
            // 
            // colBand
            // 
            this.colBand.Text = "Band";
            this.colBand.Width = 91;
            // 
            // colSecurity
            // 
            this.colSecurity.Text = "Security";
            this.colSecurity.Width = 77;
            // 
            // frmTalkgroupSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 416);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(876, 230);
            this.Name = "frmTalkgroupSelector";
            this.Text = "Select Talkgroups";
            this.Load += new System.EventHandler(this.frmUnitIDSelector_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblTGId;
        private System.Windows.Forms.Label lblSystemIdValue;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label lblSystemId;
        private System.Windows.Forms.ComboBox cbLocationAgency;
        private System.Windows.Forms.Label lblLocationAgency;
        private System.Windows.Forms.TextBox txtCADIAlias;
        private System.Windows.Forms.Label lblCadiAlias;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colCADIAlias;
        private System.Windows.Forms.ColumnHeader colLocation;
        private System.Windows.Forms.ColumnHeader colModulationType;
        private System.Windows.Forms.ColumnHeader colBand;
        private System.Windows.Forms.ColumnHeader colSecurity;
        private System.Windows.Forms.ColumnHeader colSystemID;
    }
}
