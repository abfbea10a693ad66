namespace GenWatchHelper.Forms {
    public partial class frmHistory {
        private System.Windows.Forms.Timer tmrRefresh;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.Label lblAliasLabel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUnitId;
        private System.Windows.Forms.Label lblSystemId;
        private System.Windows.Forms.Label lblUnitIdLabel;
        private System.Windows.Forms.Label lblSystemIdLabel;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.PictureBox pbTop;
        private System.Windows.Forms.PictureBox pbBottom;        
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ContextMenuStrip ctxmGridMenu;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.Label lblMaxActivityHelp;
        private System.Windows.Forms.Label lblDateTimeWindowHelp;
        private System.Windows.Forms.Button btnChangeDatabase;
        private System.Windows.Forms.LinkLabel lblDtYesterday;
        private System.Windows.Forms.LinkLabel lblDtLast24Hours;        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHistory));
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblDtYesterday = new System.Windows.Forms.LinkLabel();
            this.lblDtLast24Hours = new System.Windows.Forms.LinkLabel();
            this.lblMaxActivityHelp = new System.Windows.Forms.Label();
            this.lblDateTimeWindowHelp = new System.Windows.Forms.Label();
            this.lblAlias = new System.Windows.Forms.Label();
            this.lblAliasLabel = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.lblUnitIdLabel = new System.Windows.Forms.Label();
            this.lblSystemIdLabel = new System.Windows.Forms.Label();
            this.pbTop = new System.Windows.Forms.PictureBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnChangeDatabase = new System.Windows.Forms.Button();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pbBottom = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grid = new System.Windows.Forms.DataGridView();
            this.ctxmGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.ctxmGridMenu.SuspendLayout();
            this.SuspendLayout();            
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.SystemColors.Control;
            this.pnlTop.Controls.Add(this.lblDtYesterday);
            this.pnlTop.Controls.Add(this.lblDtLast24Hours);
            this.pnlTop.Controls.Add(this.lblMaxActivityHelp);
            this.pnlTop.Controls.Add(this.lblDateTimeWindowHelp);
            this.pnlTop.Controls.Add(this.lblAlias);
            this.pnlTop.Controls.Add(this.lblAliasLabel);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Controls.Add(this.dtTo);
            this.pnlTop.Controls.Add(this.label2);
            this.pnlTop.Controls.Add(this.dtFrom);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.lblUnitId);
            this.pnlTop.Controls.Add(this.lblSystemId);
            this.pnlTop.Controls.Add(this.lblUnitIdLabel);
            this.pnlTop.Controls.Add(this.lblSystemIdLabel);
            this.pnlTop.Controls.Add(this.pbTop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(865, 111);
            this.pnlTop.TabIndex = 142;
            // 
            // lblDtYesterday
            // 
            this.lblDtYesterday.AutoSize = true;
            this.lblDtYesterday.Location = new System.Drawing.Point(207, 87);
            this.lblDtYesterday.Name = "lblDtYesterday";
            this.lblDtYesterday.Size = new System.Drawing.Size(54, 13);
            this.lblDtYesterday.TabIndex = 4;
            this.lblDtYesterday.TabStop = true;
            this.lblDtYesterday.Text = "Yesterday";
            this.toolTip1.SetToolTip(this.lblDtYesterday, "Set From and To time to cover yesterday");
            this.lblDtYesterday.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDtYesterday_LinkClicked);
            // 
            // lblDtLast24Hours
            // 
            this.lblDtLast24Hours.AutoSize = true;
            this.lblDtLast24Hours.Location = new System.Drawing.Point(207, 71);
            this.lblDtLast24Hours.Name = "lblDtLast24Hours";
            this.lblDtLast24Hours.Size = new System.Drawing.Size(73, 13);
            this.lblDtLast24Hours.TabIndex = 3;
            this.lblDtLast24Hours.TabStop = true;
            this.lblDtLast24Hours.Text = "Last 24 Hours";
            this.toolTip1.SetToolTip(this.lblDtLast24Hours, "Set From and To time to cover the last 24 hours");
            this.lblDtLast24Hours.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDtLast24Hours_LinkClicked);
            // 
            // lblMaxActivityHelp
            // 
            this.lblMaxActivityHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxActivityHelp.Location = new System.Drawing.Point(429, 57);
            this.lblMaxActivityHelp.Name = "lblMaxActivityHelp";
            this.lblMaxActivityHelp.Size = new System.Drawing.Size(433, 29);
            this.lblMaxActivityHelp.TabIndex = 164;
            this.lblMaxActivityHelp.Text = "The maximum number of history items is 5,000.  If you feel there are items within" +
                " your date/time window that are not shown below, please add time to the From da" +
                "te/time.";
            // 
            // lblDateTimeWindowHelp
            // 
            this.lblDateTimeWindowHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTimeWindowHelp.Location = new System.Drawing.Point(429, 18);
            this.lblDateTimeWindowHelp.Name = "lblDateTimeWindowHelp";
            this.lblDateTimeWindowHelp.Size = new System.Drawing.Size(433, 29);
            this.lblDateTimeWindowHelp.TabIndex = 163;
            this.lblDateTimeWindowHelp.Text = "The maximum search date/time window is 24 hours between the From date/time and th" +
                "e To date/time.";
            // 
            // lblAlias
            // 
            this.lblAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(85, 75);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(112, 16);
            this.lblAlias.TabIndex = 161;
            this.lblAlias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAliasLabel
            // 
            this.lblAliasLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblAliasLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAliasLabel.Location = new System.Drawing.Point(15, 75);
            this.lblAliasLabel.Name = "lblAliasLabel";
            this.lblAliasLabel.Size = new System.Drawing.Size(69, 16);
            this.lblAliasLabel.TabIndex = 160;
            this.lblAliasLabel.Text = "Alias:";
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Image = global::GenWatchHelper.Properties.Resources.GW_AppMain_Search;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(325, 75);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(90, 25);
            this.btnRefresh.TabIndex = 5;
            this.btnRefresh.Text = "Search...";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnRefresh, "Perform search with specified criterion");
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(244, 40);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(171, 20);
            this.dtTo.TabIndex = 2;
            this.toolTip1.SetToolTip(this.dtTo, "Search to date and time");
            this.dtTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtTo_KeyDown);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(207, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 157;
            this.label2.Text = "To:";
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(244, 11);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(171, 20);
            this.dtFrom.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dtFrom, "Search from date and time");
            this.dtFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtFrom_KeyDown);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(207, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 155;
            this.label1.Text = "From:";
            // 
            // lblUnitId
            // 
            this.lblUnitId.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitId.Location = new System.Drawing.Point(85, 45);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(112, 16);
            this.lblUnitId.TabIndex = 154;
            this.lblUnitId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSystemId
            // 
            this.lblSystemId.BackColor = System.Drawing.SystemColors.Control;
            this.lblSystemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemId.Location = new System.Drawing.Point(85, 15);
            this.lblSystemId.Name = "lblSystemId";
            this.lblSystemId.Size = new System.Drawing.Size(112, 16);
            this.lblSystemId.TabIndex = 153;
            this.lblSystemId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitIdLabel
            // 
            this.lblUnitIdLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitIdLabel.Location = new System.Drawing.Point(15, 45);
            this.lblUnitIdLabel.Name = "lblUnitIdLabel";
            this.lblUnitIdLabel.Size = new System.Drawing.Size(69, 16);
            this.lblUnitIdLabel.TabIndex = 152;
            this.lblUnitIdLabel.Text = "[Radio ID]:";
            // 
            // lblSystemIdLabel
            // 
            this.lblSystemIdLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblSystemIdLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemIdLabel.Location = new System.Drawing.Point(15, 15);
            this.lblSystemIdLabel.Name = "lblSystemIdLabel";
            this.lblSystemIdLabel.Size = new System.Drawing.Size(69, 16);
            this.lblSystemIdLabel.TabIndex = 151;
            this.lblSystemIdLabel.Text = "System Id:";
            // 
            // pbTop
            // 
            this.pbTop.BackColor = System.Drawing.SystemColors.Control;
            this.pbTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbTop.Location = new System.Drawing.Point(0, 0);
            this.pbTop.Name = "pbTop";
            this.pbTop.Size = new System.Drawing.Size(865, 111);
            this.pbTop.TabIndex = 162;
            this.pbTop.TabStop = false;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnChangeDatabase);
            this.pnlBottom.Controls.Add(this.lblProgress);
            this.pnlBottom.Controls.Add(this.pbBottom);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 383);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(865, 51);
            this.pnlBottom.TabIndex = 143;
            // 
            // btnChangeDatabase
            // 
            this.btnChangeDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeDatabase.BackColor = System.Drawing.SystemColors.Control;
            this.btnChangeDatabase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeDatabase.Location = new System.Drawing.Point(723, 15);
            this.btnChangeDatabase.Name = "btnChangeDatabase";
            this.btnChangeDatabase.Size = new System.Drawing.Size(130, 24);
            this.btnChangeDatabase.TabIndex = 6;
            this.btnChangeDatabase.Text = "Change Database...";
            this.toolTip1.SetToolTip(this.btnChangeDatabase, "Change the data source for Unit History");
            this.btnChangeDatabase.UseVisualStyleBackColor = false;
            this.btnChangeDatabase.Click += new System.EventHandler(this.btnChangeDatabase_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(15, 15);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(192, 16);
            this.lblProgress.TabIndex = 142;
            this.lblProgress.Text = "Loading History...";
            this.toolTip1.SetToolTip(this.lblProgress, "Search results");
            // 
            // pbBottom
            // 
            this.pbBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbBottom.Location = new System.Drawing.Point(0, 0);
            this.pbBottom.Name = "pbBottom";
            this.pbBottom.Size = new System.Drawing.Size(865, 51);
            this.pbBottom.TabIndex = 144;
            this.pbBottom.TabStop = false;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.ctxmGridMenu;
            this.grid.Location = new System.Drawing.Point(18, 117);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(835, 260);
            this.grid.TabIndex = 144;
            // 
            // ctxmGridMenu
            // 
            this.ctxmGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printToolStripMenuItem});
            this.ctxmGridMenu.Name = "ctxmGridMenu";
            this.ctxmGridMenu.Size = new System.Drawing.Size(109, 26);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // frmHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(865, 434);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHistory";
            this.Text = "Unit History";
            this.Load += new System.EventHandler(this.frmHistory_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTop)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ctxmGridMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
