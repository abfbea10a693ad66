namespace GenWatchHelper.Forms
{
    partial class frmSubsiteSelector
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSubsiteSelector));
            this.lblAlias = new System.Windows.Forms.Label();
            this.lblSiteId = new System.Windows.Forms.Label();
            this.lblSystemIdValue = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.lblZoneValue = new System.Windows.Forms.Label();
            this.lblZoneId = new System.Windows.Forms.Label();
            this.colSystemID = new System.Windows.Forms.ColumnHeader();
            this.colZoneId = new System.Windows.Forms.ColumnHeader();
            this.lvList = new System.Windows.Forms.ListView();
            this.colSiteId = new System.Windows.Forms.ColumnHeader();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblSubsiteId = new System.Windows.Forms.Label();
            this.lblSiteValue = new System.Windows.Forms.Label();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 374);
            this.pnlBottom.Size = new System.Drawing.Size(456, 65);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(176, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(247, 20);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblSiteValue);
            this.pnlTop.Controls.Add(this.txtId);
            this.pnlTop.Controls.Add(this.lblSubsiteId);
            this.pnlTop.Controls.Add(this.lblZoneValue);
            this.pnlTop.Controls.Add(this.lblZoneId);
            this.pnlTop.Controls.Add(this.txtAlias);
            this.pnlTop.Controls.Add(this.lblAlias);
            this.pnlTop.Controls.Add(this.lblSiteId);
            this.pnlTop.Controls.Add(this.lblSystemIdValue);
            this.pnlTop.Controls.Add(this.lblSystemId);
            this.pnlTop.Size = new System.Drawing.Size(456, 169);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemIdValue, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSiteId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblZoneId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblZoneValue, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSubsiteId, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSiteValue, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 130);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.lvList);
            this.pnlGrid.Location = new System.Drawing.Point(0, 169);
            this.pnlGrid.Size = new System.Drawing.Size(456, 205);
            // 
            // lblAlias
            // 
      
            this.lblAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(15, 137);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(157, 16);
            this.lblAlias.TabIndex = 168;
            this.lblAlias.Text = "Alias (Contains):";
            // 
            // lblSiteId
            // 
        
            this.lblSiteId.BackColor = System.Drawing.SystemColors.Control;
            this.lblSiteId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteId.Location = new System.Drawing.Point(15, 75);
            this.lblSiteId.Name = "lblSiteId";
            this.lblSiteId.Size = new System.Drawing.Size(157, 16);
            this.lblSiteId.TabIndex = 3;
            this.lblSiteId.Text = "Site ID (Contains):";
            // 
            // lblSystemIdValue
            // 
            
            this.lblSystemIdValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSystemIdValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSystemIdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemIdValue.Location = new System.Drawing.Point(165, 14);
            this.lblSystemIdValue.Name = "lblSystemIdValue";
            this.lblSystemIdValue.Size = new System.Drawing.Size(144, 21);
            this.lblSystemIdValue.TabIndex = 2;
            // 
            // txtAlias
            // 
            this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlias.Location = new System.Drawing.Point(165, 135);
            this.txtAlias.MaxLength = 200;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(144, 20);
            this.txtAlias.TabIndex = 3;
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
            // lblZoneValue
            // 
           
            this.lblZoneValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblZoneValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZoneValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneValue.Location = new System.Drawing.Point(165, 44);
            this.lblZoneValue.Name = "lblZoneValue";
            this.lblZoneValue.Size = new System.Drawing.Size(144, 21);
            this.lblZoneValue.TabIndex = 170;
            // 
            // lblZoneId
            // 
          
            this.lblZoneId.BackColor = System.Drawing.SystemColors.Control;
            this.lblZoneId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoneId.Location = new System.Drawing.Point(15, 45);
            this.lblZoneId.Name = "lblZoneId";
            this.lblZoneId.Size = new System.Drawing.Size(144, 16);
            this.lblZoneId.TabIndex = 169;
            this.lblZoneId.Text = "[Zone] ID:";
            // 
            // colSystemID
            // 
            this.colSystemID.Text = "System ID";
            this.colSystemID.Width = 97;
            // 
            // colZoneId
            // 
            this.colZoneId.Text = "[Zone] ID";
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
            this.colZoneId,
            this.colSiteId,
            this.colID,
            this.colAlias});
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(15, 15);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(426, 175);
            this.lvList.TabIndex = 6;
            this.lvList.TabStop = false;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_ItemCheck);
            this.lvList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.lvList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colSiteId
            // 
            this.colSiteId.Text = "Site ID";
            // 
            // colID
            // 
            this.colID.Text = "Subsite ID";
            this.colID.Width = 70;
            // 
            // colAlias
            // 
            this.colAlias.Text = "Subsite Alias";
            this.colAlias.Width = 103;
            // 
            // txtId
            // 
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Location = new System.Drawing.Point(165, 105);
            this.txtId.MaxLength = 7;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(144, 20);
            this.txtId.TabIndex = 2;
            this.txtId.TextChanged += new System.EventHandler(this.Control_TextChanged);
            // 
            // lblSubsiteId
            // 
            this.lblSubsiteId.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubsiteId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubsiteId.Location = new System.Drawing.Point(15, 107);
            this.lblSubsiteId.Name = "lblSubsiteId";
            this.lblSubsiteId.Size = new System.Drawing.Size(157, 16);
            this.lblSubsiteId.TabIndex = 172;
            this.lblSubsiteId.Text = "Subsite ID (Contains):";
            // 
            // lblSiteValue
            // 
            this.lblSiteValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSiteValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSiteValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSiteValue.Location = new System.Drawing.Point(165, 75);
            this.lblSiteValue.Name = "lblSiteValue";
            this.lblSiteValue.Size = new System.Drawing.Size(144, 21);
            this.lblSiteValue.TabIndex = 1;
            // 
            // frmSubsiteSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 439);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(443, 220);
            this.Name = "frmSubsiteSelector";
            this.Text = "Select Subsites";
            this.Load += new System.EventHandler(this.frmZoneSelector_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.Label lblSiteId;
        private System.Windows.Forms.Label lblSystemIdValue;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label lblSystemId;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colSystemID;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.Label lblZoneValue;
        private System.Windows.Forms.Label lblZoneId;
        private System.Windows.Forms.ColumnHeader colZoneId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblSubsiteId;
        private System.Windows.Forms.Label lblSiteValue;
        private System.Windows.Forms.ColumnHeader colSiteId;
    }
}
