/*
 * Shows a dialog in which the user filters radio IDs, ticks rows in a grid and gets the ticked
 * rows back as UnitIdObject items, within a minimum and maximum count passed to the base selector.
 * On load it fills the Location:Agency list and restores the last saved filter text, and each load
 * saves the filter again before it runs. LoadResourceList reads rows either from a database query
 * or, when DatabaseDown is set, from a caller-supplied table that it filters in memory. Both paths
 * drop IDs found in the exclusion keys built from ExcludedUnitIds. Grid column 0 holds the tick
 * state, and rowsSelected is the running count that the click, select-all and unselect-all paths
 * keep in step with it.
 */
namespace GenWatchHelper.Forms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.ComponentModel;

    using GenWatchHelper;
    using System.Drawing;

    /// <summary>
    /// Selector dialog for radio IDs, built on frmResourceSelectorBase, which supplies the OK,
    /// Cancel, Refresh and select-all controls, the selection labels and the MaxSelection limit.
    /// </summary>
    public class frmUnitIDSelector : frmResourceSelectorBase
    {
        /// <summary>
        /// Exclusion keys in the form made by BuildIDIndex, rebuilt from ExcludedUnitIds by
        /// BuildExcludedIdClause; checked directly in the offline path and passed to the query
        /// builders in the online path.
        /// </summary>
        private System.Collections.Generic.List<string> sbExcluding = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Security context used for privilege checks, the user name in restricted queries and
        /// per-ID access checks in the offline path.
        /// </summary>
        private GwSecurity User;

        private GWEnumerations.RESOURCE_ModulationTypes ModulationType;

        private GWEnumerations.RESOURCE_SecurityTypes SecurityType;

        private GWEnumerations.RESOURCE_Bands Band;

        /// <summary>
        /// Passed through to the query builders unchanged; the offline path does not use it.
        /// </summary>
        public bool IgnoreCompatibility;
        public bool ModulationRequired = false;
        /// <summary>
        /// Fallback rows read only when DatabaseDown is true; it may be null, and then the offline
        /// load shows an error instead.
        /// </summary>
        private DataTable tblResIds;
        /// <summary>
        /// Picks the data source for LoadResourceList and stops LoadAgencies from querying the
        /// database.
        /// </summary>
        public bool DatabaseDown = false;

        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        /// <summary>
        /// Every element must be a UnitIdObject, because BuildExcludedIdClause casts each one in
        /// its foreach and would throw on any other type.
        /// </summary>
        public ArrayList ExcludedUnitIds = new ArrayList();

        /// <summary>
        /// Number of ticked rows; set back to zero whenever the grid is cleared, and checked
        /// against MaxSelection before any new tick.
        /// </summary>
        private int rowsSelected;
        private Label lblSystemIdValue;
        private Label lblSystemId;
        private Label lblUnitId;
        private TextBox txtUnitId;
        private TextBox txtAlias;
        private Label lblAlias;
        private ToolTip toolTip1;
        private Label lblLocationAgency;
        private TextBox txtAddress;
        private Label lblAddress;
        private TextBox txtSerialNumber;
        private Label lblSerialNumber;
        private TextBox txtCADIAlias;
        private Label lblCadiAlias;
        private ComboBox cbLocationAgency;
        private DataGridView grid;
        private DataGridViewTextBoxColumn colCheck;
        private DataGridViewTextBoxColumn colSystemID;
        private DataGridViewTextBoxColumn colRadioID;
        private DataGridViewTextBoxColumn colAlias;
        private DataGridViewTextBoxColumn colCADIAlias;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colLocationAgency;
        private DataGridViewTextBoxColumn colModulation;
        private DataGridViewTextBoxColumn colBand;
        private DataGridViewTextBoxColumn colSecurityType;
        private DataGridViewTextBoxColumn colDefaultGroup;
        private DataGridViewTextBoxColumn colDefaultGroupAlias;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, before the base form disposes
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnitIDSelector));
            this.cbLocationAgency = new System.Windows.Forms.ComboBox();
            this.lblLocationAgency = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtCADIAlias = new System.Windows.Forms.TextBox();
            this.lblCadiAlias = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtUnitId = new System.Windows.Forms.TextBox();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.lblSystemIdValue = new System.Windows.Forms.Label();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grid = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSystemID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRadioID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCADIAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLocationAgency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModulation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSecurityType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultGroupAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 375);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(179, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 20);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.cbLocationAgency);
            this.pnlTop.Controls.Add(this.lblLocationAgency);
            this.pnlTop.Controls.Add(this.txtAddress);
            this.pnlTop.Controls.Add(this.lblAddress);
            this.pnlTop.Controls.Add(this.txtSerialNumber);
            this.pnlTop.Controls.Add(this.lblSerialNumber);
            this.pnlTop.Controls.Add(this.txtCADIAlias);
            this.pnlTop.Controls.Add(this.lblCadiAlias);
            this.pnlTop.Controls.Add(this.txtAlias);
            this.pnlTop.Controls.Add(this.lblAlias);
            this.pnlTop.Controls.Add(this.txtUnitId);
            this.pnlTop.Controls.Add(this.lblUnitId);
            this.pnlTop.Controls.Add(this.lblSystemIdValue);
            this.pnlTop.Controls.Add(this.lblSystemId);
            this.pnlTop.Size = new System.Drawing.Size(848, 136);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.Controls.SetChildIndex(this.lblSystemId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemIdValue, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblUnitId, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtUnitId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblCadiAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtCADIAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSerialNumber, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtSerialNumber, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAddress, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAddress, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblLocationAgency, 0);
            this.pnlTop.Controls.SetChildIndex(this.cbLocationAgency, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 96);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.grid);
            this.pnlGrid.Location = new System.Drawing.Point(0, 136);
            this.pnlGrid.Size = new System.Drawing.Size(848, 239);
            // 
            // cbLocationAgency
            // 
            this.cbLocationAgency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocationAgency.FormattingEnabled = true;
            this.cbLocationAgency.Location = new System.Drawing.Point(457, 71);
            this.cbLocationAgency.Name = "cbLocationAgency";
            this.cbLocationAgency.Size = new System.Drawing.Size(275, 21);
            this.cbLocationAgency.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cbLocationAgency, "Exact search on radio Location & Agency");
            this.cbLocationAgency.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblLocationAgency
            // 
            this.lblLocationAgency.BackColor = System.Drawing.SystemColors.Control;
            this.lblLocationAgency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocationAgency.Location = new System.Drawing.Point(312, 74);
            this.lblLocationAgency.Name = "lblLocationAgency";
            this.lblLocationAgency.Size = new System.Drawing.Size(144, 16);
            this.lblLocationAgency.TabIndex = 175;
            this.lblLocationAgency.Text = "Location : Agency:";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(457, 41);
            this.txtAddress.MaxLength = 250;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(144, 20);
            this.txtAddress.TabIndex = 5;
            this.toolTip1.SetToolTip(this.txtAddress, "<wildcard>value<wildcard> search on radio address");
            this.txtAddress.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtAddress.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblAddress
            // 
            this.lblAddress.BackColor = System.Drawing.SystemColors.Control;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(312, 44);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(144, 16);
            this.lblAddress.TabIndex = 174;
            this.lblAddress.Text = "Address (Contains):";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(457, 15);
            this.txtSerialNumber.MaxLength = 50;
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(144, 20);
            this.txtSerialNumber.TabIndex = 4;
            this.toolTip1.SetToolTip(this.txtSerialNumber, "<wildcard>value<wildcard> search on radio serial number");
            this.txtSerialNumber.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtSerialNumber.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtSerialNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.Location = new System.Drawing.Point(312, 16);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(144, 16);
            this.lblSerialNumber.TabIndex = 172;
            this.lblSerialNumber.Text = "Serial # (Contains):";
            // 
            // txtCADIAlias
            // 
            this.txtCADIAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCADIAlias.Location = new System.Drawing.Point(156, 102);
            this.txtCADIAlias.MaxLength = 8;
            this.txtCADIAlias.Name = "txtCADIAlias";
            this.txtCADIAlias.Size = new System.Drawing.Size(144, 20);
            this.txtCADIAlias.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtCADIAlias, "<wildcard>value<wildcard> search on radio CADI alias");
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
            this.lblCadiAlias.Size = new System.Drawing.Size(144, 16);
            this.lblCadiAlias.TabIndex = 170;
            this.lblCadiAlias.Text = "CADI Alias (Contains):";
            // 
            // txtAlias
            // 
            this.txtAlias.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAlias.Location = new System.Drawing.Point(156, 72);
            this.txtAlias.MaxLength = 200;
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(144, 20);
            this.txtAlias.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txtAlias, "<wildcard>value<wildcard> search on [Radio ID Alias]");
            this.txtAlias.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtAlias.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtAlias.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblAlias
            // 
            this.lblAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(15, 75);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(144, 16);
            this.lblAlias.TabIndex = 168;
            this.lblAlias.Text = "Alias (Contains):";
            // 
            // txtUnitId
            // 
            this.txtUnitId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitId.Location = new System.Drawing.Point(156, 42);
            this.txtUnitId.MaxLength = 16;
            this.txtUnitId.Name = "txtUnitId";
            this.txtUnitId.Size = new System.Drawing.Size(144, 20);
            this.txtUnitId.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtUnitId, "<wildcard>value<wildcard> search on [Radio ID]");
            this.txtUnitId.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtUnitId.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtUnitId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
            // 
            // lblUnitId
            // 
            this.lblUnitId.BackColor = System.Drawing.SystemColors.Control;
            this.lblUnitId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnitId.Location = new System.Drawing.Point(15, 45);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(144, 16);
            this.lblUnitId.TabIndex = 3;
            this.lblUnitId.Text = "[Radio ID] (Contains):";
            // 
            // lblSystemIdValue
            // 
            this.lblSystemIdValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSystemIdValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSystemIdValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemIdValue.Location = new System.Drawing.Point(156, 15);
            this.lblSystemIdValue.Name = "lblSystemIdValue";
            this.lblSystemIdValue.Size = new System.Drawing.Size(144, 20);
            this.lblSystemIdValue.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lblSystemIdValue, "Search System ID, or 'Any' for all systems.");
            // 
            // lblSystemId
            // 
            this.lblSystemId.BackColor = System.Drawing.SystemColors.Control;
            this.lblSystemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSystemId.Location = new System.Drawing.Point(15, 15);
            this.lblSystemId.Name = "lblSystemId";
            this.lblSystemId.Size = new System.Drawing.Size(144, 16);
            this.lblSystemId.TabIndex = 1;
            this.lblSystemId.Text = "System ID:";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colSystemID,
            this.colRadioID,
            this.colAlias,
            this.colCADIAlias,
            this.colAddress,
            this.colLocationAgency,
            this.colModulation,
            this.colBand,
            this.colSecurityType,
            this.colDefaultGroup,
            this.colDefaultGroupAlias});
            this.grid.Location = new System.Drawing.Point(15, 15);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(821, 218);
            this.grid.TabIndex = 145;
            this.grid.TabStop = false;
            this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellClick);
            this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "";
            this.colCheck.Name = "colCheck";
            this.colCheck.ReadOnly = true;
            this.colCheck.Width = 28;
            // 
            // colSystemID
            // 
            this.colSystemID.HeaderText = "System ID";
            this.colSystemID.Name = "colSystemID";
            this.colSystemID.ReadOnly = true;
            // 
            // colRadioID
            // 
            this.colRadioID.HeaderText = "Radio ID";
            this.colRadioID.Name = "colRadioID";
            this.colRadioID.ReadOnly = true;
            // 
            // colAlias
            // 
            this.colAlias.HeaderText = "Alias";
            this.colAlias.Name = "colAlias";
            this.colAlias.ReadOnly = true;
            // 
            // colCADIAlias
            // 
            this.colCADIAlias.HeaderText = "CADI Alias";
            this.colCADIAlias.Name = "colCADIAlias";
            this.colCADIAlias.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.HeaderText = "Address";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            // 
            // colLocationAgency
            // 
            this.colLocationAgency.HeaderText = "Location:Agency";
            this.colLocationAgency.Name = "colLocationAgency";
            this.colLocationAgency.ReadOnly = true;
            // 
            // colModulation
            // 
            this.colModulation.HeaderText = "Modulation Type";
            this.colModulation.Name = "colModulation";
            this.colModulation.ReadOnly = true;
            // 
            // colBand
            // 
            this.colBand.HeaderText = "Band";
            this.colBand.Name = "colBand";
            this.colBand.ReadOnly = true;
            // 
            // colSecurityType
            // 
            this.colSecurityType.HeaderText = "Security Type";
            this.colSecurityType.Name = "colSecurityType";
            this.colSecurityType.ReadOnly = true;
            // 
            // colDefaultGroup
            // 
            this.colDefaultGroup.HeaderText = "Default Group";
            this.colDefaultGroup.Name = "colDefaultGroup";
            this.colDefaultGroup.ReadOnly = true;
            // 
            // colDefaultGroupAlias
            // 
            this.colDefaultGroupAlias.HeaderText = "Default Group Alias";
            this.colDefaultGroupAlias.Name = "colDefaultGroupAlias";
            this.colDefaultGroupAlias.ReadOnly = true;
            // 
            // frmUnitIDSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(848, 435);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUnitIDSelector";
            this.MinimumSize = new System.Drawing.Size(864, 220);
            this.Text = "Select Units";
            this.Load += new System.EventHandler(this.frmUnitIDSelector_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Main constructor; the other overloads forward here. InitializeComponent must run first,
        /// because SetGuiBranding reads tooltips from the controls it creates and SetHeaderStyle
        /// styles the grid.
        /// </summary>
        public frmUnitIDSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId,
                                string systemId, GlobalSettings globals, bool modulationRequired,
                                GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_Bands band, GWEnumerations.RESOURCE_SecurityTypes securityType,
                                ArrayList excludedUnitIds, bool ignoreCompatibility, DataTable RES_IDs)
            : base(maxSelection, minSelection, globals)
        {
            InitializeComponent();
            this.SetGuiBranding();
            User = user;
            WacnId = wacnId;
            SystemId = systemId;
            ModulationRequired = modulationRequired;
            ModulationType = modulationType;
            Band = band;
            SecurityType = securityType;
            ExcludedUnitIds = excludedUnitIds;
            IgnoreCompatibility = ignoreCompatibility;
            tblResIds = RES_IDs;

            // Set WacnId:SystemId header information
            if (!string.IsNullOrEmpty(WacnId))
                lblSystemIdValue.Text = WacnId;
            else
                lblSystemIdValue.Text = "Any";
            if (!string.IsNullOrEmpty(SystemId))
                lblSystemIdValue.Text += ":" + GenWatchHelper.GWCommon.GetFormattedSystemId(SystemId, globalSettings.SystemidFormat);
            else
                lblSystemIdValue.Text += ":Any";

            // The count starts at zero because no grid has been loaded yet.
            lblSelected.Text = "Selected: 0 / " + MaxSelection.ToString();

            // Build excluded ID index
            BuildExcludedIdClause();
            SetHeaderStyle();
        }

        /// <summary>
        /// Overload with modulation not required and no offline table, so an offline load with
        /// DatabaseDown set reports that IDs cannot be loaded.
        /// </summary>
        public frmUnitIDSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId,
                                string systemId, GWEnumerations.RESOURCE_ModulationTypes modulationType,
                    GWEnumerations.RESOURCE_Bands band, GWEnumerations.RESOURCE_SecurityTypes securityType, ArrayList excludedUnitIds, bool ignoreCompatibility, GlobalSettings gSettings)
            : this(user, maxSelection, minSelection, wacnId, systemId, gSettings, false, modulationType, band, securityType, excludedUnitIds, ignoreCompatibility, null)
        {
        }

        /// <summary>
        /// Same as the overload above, but lets the caller set ModulationRequired.
        /// </summary>
        public frmUnitIDSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId,
                        string systemId, GWEnumerations.RESOURCE_ModulationTypes modulationType,
            GWEnumerations.RESOURCE_Bands band, GWEnumerations.RESOURCE_SecurityTypes securityType, ArrayList excludedUnitIds, bool ignoreCompatibility, bool modulationRequired, GlobalSettings gSettings)
            : this(user, maxSelection, minSelection, wacnId, systemId, gSettings, modulationRequired, modulationType, band, securityType, excludedUnitIds, ignoreCompatibility, null)
        {
        }


        /// <summary>
        /// Overload with no compatibility filter: all three resource types are set to their unknown
        /// value and IgnoreCompatibility is true.
        /// </summary>
        public frmUnitIDSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId,
                                string systemId, ArrayList excludedUnitIds, GlobalSettings gSettings)
            : this(user, maxSelection, minSelection, wacnId,
                        systemId, gSettings, false, GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN, GWEnumerations.RESOURCE_Bands.B_UNKNOWN, GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN, excludedUnitIds, true, null)
        {
        }

        /// <summary>
        /// Swaps the "[Radio ID]" and "[Radio ID Alias]" placeholders in tooltips and labels for
        /// the branded names. GetToolTip returns an empty string for a control with no tip, so
        /// Replace is never called on null. After one run the placeholders are gone, so a second
        /// run changes nothing.
        /// </summary>
        protected override void SetGuiBranding()
        {
            base.SetGuiBranding();
            AppBranding ab = AppBranding.Instance;
            // This local shadows the field with the same name and refers to the same ToolTip
            // instance.
            ToolTip toolTip1 = this.toolTip1;
            toolTip1.SetToolTip(this.btnUnselectAll, toolTip1.GetToolTip(this.btnUnselectAll).Replace("[Radio ID]", ab.RadioIdName));
            toolTip1.SetToolTip(this.btnSelectAll, toolTip1.GetToolTip(this.btnSelectAll).Replace("[Radio ID]", ab.RadioIdName));
            toolTip1.SetToolTip(this.lblSelected, toolTip1.GetToolTip(this.lblSelected).Replace("[Radio ID]", ab.RadioIdName));
            toolTip1.SetToolTip(this.btnOK, toolTip1.GetToolTip(this.btnOK).Replace("[Radio ID]", ab.RadioIdName));
            toolTip1.SetToolTip(this.lblEntries, toolTip1.GetToolTip(this.lblEntries).Replace("[Radio ID]", ab.RadioIdName));

            toolTip1.SetToolTip(this.txtAlias, toolTip1.GetToolTip(this.txtAlias).Replace("[Radio ID Alias]", ab.RadioIdAliasName));

            toolTip1.SetToolTip(this.btnRefresh, toolTip1.GetToolTip(this.btnRefresh).Replace("[Radio ID]", ab.RadioIdName));
            toolTip1.SetToolTip(this.txtUnitId, toolTip1.GetToolTip(this.txtUnitId).Replace("[Radio ID]", ab.RadioIdName));
            this.lblUnitId.Text = this.lblUnitId.Text.Replace("[Radio ID]", ab.RadioIdName);
            // The window title is built from the branded radio name plus "s", which replaces the
            // designer's "Select Units".
            this.Text = "Select " + ab.RadioName + "s";

            // For brandings matched by this Is check, the CADI alias filter is hidden.
            // LoadResourceList applies the same check to hide the CADI alias column and the
            // modulation, band and security columns.
            if (AppBranding.Instance.Is("Quaravan, ZENTATRO"))
            {
                this.txtCADIAlias.Visible = false;
                this.lblCadiAlias.Visible = false;
            }
        }

        /// <summary>
        /// Colours the column headers with the brand's button colours; the style is set on the grid
        /// itself, so it survives the Columns.Clear calls made on every reload.
        /// </summary>
        private void SetHeaderStyle()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.BackColor = AppFormBranding.GetBrand().ButtonBackColor;
            style.ForeColor = AppFormBranding.GetBrand().ButtonTextColor;
            grid.ColumnHeadersDefaultCellStyle = style;
        }

        /// <summary>
        /// Create a generic Id representation for the excluded resource list, Id's in this list will not be
        /// displayed or passed to the caller.
        /// </summary>
        private void BuildExcludedIdClause()
        {
            // Cleared first, so a Reset with a new exclusion list does not keep keys from the
            // previous list.
            sbExcluding.Clear();

            foreach (UnitIdObject unitId in ExcludedUnitIds)
            {
                // Build the unique id based on the WacnId + SystemId + DisplayId and ignore ModulationType, Alias, and CADiAlias
                sbExcluding.Add(BuildIDIndex(unitId.WacnId, unitId.SystemId, unitId.DisplayId));
            }
        }

        /// <summary>
        /// Joins the three parts with "-|-" so keys from different parts cannot run together; for
        /// example, WACN "ABC", system "1" and unit "100" give "ABC-|-1-|-100", which stays
        /// distinct from system "11" with unit "00".
        /// </summary>
        private string BuildIDIndex(string wacnID, string systemID, string unitID)
        {
            return wacnID + "-|-" + systemID + "-|-" + unitID;
        }

        /// <summary>
        /// Run the resource load with the widget selection criteria.
        /// </summary>
        protected override void LoadResourceList()
        {
            // Shows the wait cursor for the whole load; the finally block restores it on every
            // return and on every exception.
            Cursor = Cursors.WaitCursor;

            try
            {
                // Saves the current filter before querying, so an error return still keeps what
                // the user typed for the next GetParameters.
                SetParameters();

                // Unbinds the grid and removes every column, including the designer-made ones,
                // because the columns are rebuilt below from the returned table.
                grid.DataSource = null;
                grid.Columns.Clear();
                rowsSelected = 0;

                DataTable idsTable = new DataTable();

                // Offline path: filters the caller's table in memory instead of querying.
                if (DatabaseDown)
                {
                    if (tblResIds != null)
                    {

                        DataView dv = new DataView(tblResIds);
                        // Orders the rows by WACN, system and ID before ToTable copies them.
                        dv.Sort = "WacnId, SystemId, Id";
                        // Keeps only rows whose WacnId and SystemId equal the dialog's current
                        // values exactly.
                        dv.RowFilter = "WacnId = '" + WacnId + "' AND SystemId = '" + SystemId + "'";
                        idsTable = dv.ToTable();

                        // Walks backwards, because removing a row shifts the indexes of the rows
                        // after it; a forward walk would skip the row that follows each removal.
                        for (int i = idsTable.Rows.Count - 1; i >= 0; i--)
                        {
                            // Check if excluded
                            string uniqId = BuildIDIndex(WacnId, SystemId, idsTable.Rows[i]["Id"].ToString());
                            // Drops a row when its key is in the exclusion list or the user lacks
                            // access to that ID; the cast to long requires the Id column to hold
                            // Int64 values and throws on any other type.
                            if (sbExcluding.Contains(uniqId) || !User.HasID(WacnId, SystemId, (long)idsTable.Rows[i]["Id"]))
                            {
                                idsTable.Rows.Remove(idsTable.Rows[i]);
                            }
                        }
                    }
                    else
                    {
                        // Without a fallback table nothing can be shown, so the method returns and
                        // leaves the grid empty.
                        frmMessageBox.ShowDialog("Cannot load IDs.  Database is down.", "Database Down");
                        return;
                    }
                }
                else
                {
                    string query = string.Empty;
                    // Restricted means the user has neither ViewAllGroups nor ViewAllAgencies and
                    // the module is not GW_GEnSAC; only restricted users get a query scoped by
                    // their user name.
                    bool restrictAgencies = ((!User.HasPrivilege("ViewAllGroups") && !User.HasPrivilege("ViewAllAgencies")) && (!GenWatchHelper.GWCommon.StringCompare("GW_GEnSAC", User.ModuleName)));
                    
                    if (restrictAgencies)
                    {
                        query = GenWatchHelper.GwDatabase.Views.Resources.Ids.BySelectorCriteria(User.UserName,
                                                                                          this.WacnId, this.SystemId,
                                                                                          this.txtAlias.Text,
                                                                                          this.txtUnitId.Text,
                                                                                          this.txtAddress.Text,
                                                                                          this.txtCADIAlias.Text,
                                                                                          this.txtSerialNumber.Text,
                                                                                          Convert.ToInt32(cbLocationAgency.SelectedValue),
                                                                                          this.ModulationRequired,
                                                                                          this.IgnoreCompatibility,
                                                                                          this.ModulationType,
                                                                                          this.SecurityType,
                                                                                          this.Band,
                                                                                          this.sbExcluding);
                    }
                    else
                    {
                        query = GenWatchHelper.GwDatabase.Views.Resources.Ids.BySelectorCriteriaWithViewAllPrivileges(this.WacnId, this.SystemId,
                                                                                              this.txtAlias.Text,
                                                                                              this.txtUnitId.Text,
                                                                                              this.txtAddress.Text,
                                                                                              this.txtCADIAlias.Text,
                                                                                              this.txtSerialNumber.Text,
                                                                                              Convert.ToInt32(cbLocationAgency.SelectedValue),
                                                                                              this.ModulationRequired,
                                                                                              this.IgnoreCompatibility,
                                                                                              this.ModulationType,
                                                                                              this.SecurityType,
                                                                                              this.Band,
                                                                                              this.sbExcluding);
                    }
                    
                    SqlDataReader drIds;
                    try
                    {
                        // SQL errors and invalid operations become messages and an empty return;
                        // any other exception goes to the caller once the finally block has reset
                        // the cursor.
                        drIds = Database.ExecuteReader(query);
                    }
                    catch (SqlException sq)
                    {
                        frmMessageBox.ShowDialog("Cannot load IDs due to a database error.\n\n" + sq.Message, "Database Error");
                        return;
                    }
                    catch (InvalidOperationException oe)
                    {
                        frmMessageBox.ShowDialog("Cannot load IDs due to an error.\n\n" + oe.Message, "Error loading IDs");
                        return;
                    }

                    // A null reader is treated as nothing to show, and the labels keep their
                    // previous text.
                    if (drIds == null) return;

                    // Load copies every row out of the reader, so the reader can be disposed right
                    // after.
                    idsTable.Load(drIds);
                    drIds.Dispose();
                }
                
                // Resets the counters for the new result before the grid is rebound.
                lblEntries.Text = "Entries: 0 ";
                lblSelected.Text = "Selected: 0 / " + MaxSelection.ToString();
                lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

                grid.DataSource = idsTable;
                // Unbound tick column inserted at index 0; every selection method reads grid[0, i]
                // as the tick state, so this column has to stay first.
                DataGridViewColumn checkboxCol = new DataGridViewColumn(new DataGridViewCheckBoxCell(false));
                checkboxCol.Width = 28;
                checkboxCol.Name = "Checked";
                checkboxCol.HeaderText = string.Empty;
                checkboxCol.SortMode = DataGridViewColumnSortMode.NotSortable;

                grid.Columns.Insert(0, checkboxCol);

                // Display WACN:System
                DataGridViewColumn dgCol = new DataGridViewColumn(new DataGridViewTextBoxCell());
                dgCol.Width = 85;
                dgCol.HeaderText = "System ID";
                dgCol.Name = "DisplayWACNSystem";
                dgCol.SortMode = DataGridViewColumnSortMode.Automatic;

                // Placed just before the raw WacnId column; the result must contain WacnId, or the
                // column lookup returns null and the insert throws.
                grid.Columns.Insert(grid.Columns["WacnId"].Index, dgCol);
                // Display Location:Agency
                if (grid.Columns["Location"] != null)
                {
                    dgCol = new DataGridViewColumn(new DataGridViewTextBoxCell());
                    dgCol.Width = 100;
                    dgCol.HeaderText = "Location:Agency";
                    dgCol.Name = "DisplayLocationAgency";
                    dgCol.SortMode = DataGridViewColumnSortMode.Automatic;
                    grid.Columns.Insert(grid.Columns["Location"].Index, dgCol);
                }

                // Display strings for modulation type, band, and security
                dgCol = new DataGridViewColumn(new DataGridViewTextBoxCell());
                dgCol.Width = 100;
                dgCol.HeaderText = "Modulation Type";
                dgCol.Name = "DisplayModulationType";
                grid.Columns.Insert(grid.Columns["ModulationType"].Index, dgCol);

                dgCol = new DataGridViewColumn(new DataGridViewTextBoxCell());
                dgCol.Width = 100;
                dgCol.HeaderText = "Band";
                dgCol.Name = "DisplayBand";
                grid.Columns.Insert(grid.Columns["Band"].Index, dgCol);

                dgCol = new DataGridViewColumn(new DataGridViewTextBoxCell());
                dgCol.Width = 100;
                dgCol.HeaderText = "Security Type";
                dgCol.Name = "DisplaySecurityType";
                grid.Columns.Insert(grid.Columns["SecurityType"].Index, dgCol);

                // Fills the display columns row by row. The modulation and security values are
                // unboxed as int before the enum cast, so those columns must hold Int32.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    grid[grid.Columns["DisplayModulationType"].Index, i].Value = GWEnumerations.RESOURCE_ModulationTypes_GetDisplayValue((GWEnumerations.RESOURCE_ModulationTypes)(int)grid[grid.Columns["ModulationType"].Index, i].Value);
                    grid[grid.Columns["DisplayBand"].Index, i].Value = GWEnumerations.StringValueOf((GWEnumerations.RESOURCE_Bands)grid[grid.Columns["Band"].Index, i].Value);
                    grid[grid.Columns["DisplaySecurityType"].Index, i].Value = GWEnumerations.RESOURCE_SecurityTypes_GetDisplayValue((GWEnumerations.RESOURCE_SecurityTypes)(int)grid[grid.Columns["SecurityType"].Index, i].Value);

                    // Don't trust th Display column to be filled for the particular row
                    if (!string.IsNullOrEmpty(grid[grid.Columns["WacnId"].Index, i].Value as string) && !string.IsNullOrEmpty(grid[grid.Columns["SystemId"].Index, i].Value as string))
                    {
                        grid[grid.Columns["DisplayWACNSystem"].Index, i].Value = (string)grid[grid.Columns["WacnId"].Index, i].Value + ":" +
                                                                                GWCommon.GetFormattedSystemId(
                                                                                     (string)
                                                                                     grid[grid.Columns["SystemId"].Index,
                                                                                          i].Value,
                                                                                     globalSettings.SystemidFormat);
                    }
                    // Location:Agency is filled only when both columns exist and both values are
                    // non-empty strings; otherwise the cell stays blank.
                    if (grid.Columns["Location"] != null && grid.Columns["Agency"] != null)
                    {
                        if (!string.IsNullOrEmpty(grid[grid.Columns["Location"].Index, i].Value as string) &&
                            !string.IsNullOrEmpty(grid[grid.Columns["Agency"].Index, i].Value as string))
                        grid[grid.Columns["DisplayLocationAgency"].Index, i].Value =
                            (string)grid[grid.Columns["Location"].Index, i].Value + ":" +
                            (string)grid[grid.Columns["Agency"].Index, i].Value;
                    }
                }

                // Hides every column first, then shows just the ones meant for the user; the raw
                // ID, code and key columns stay hidden but bound, because GetSelectedItems reads
                // them.
                for (int i = 0; i < grid.Columns.Count; i++)
                    grid.Columns[i].Visible = false;

                grid.Columns["Checked"].Visible = true;
                grid.Columns["DisplayWACNSystem"].Visible = true;
                grid.Columns["DisplayID"].Visible = true;
                grid.Columns["Alias"].Visible = true;
                // CADI alias and the three type columns are hidden for the same brandings whose
                // CADI alias filter SetGuiBranding hides.
                grid.Columns["CADIAlias"].Visible = !AppBranding.Instance.Is("Quaravan, ZENTATRO");
                grid.Columns["Address"].Visible = true;
                if (grid.Columns["DisplayLocationAgency"] != null)
                {
                    grid.Columns["DisplayLocationAgency"].Visible = true;
                }
                grid.Columns[grid.Columns["DisplayModulationType"].Index].Visible = !AppBranding.Instance.Is("Quaravan, ZENTATRO");
                grid.Columns[grid.Columns["DisplayBand"].Index].Visible = !AppBranding.Instance.Is("Quaravan, ZENTATRO");
                grid.Columns[grid.Columns["DisplaySecurityType"].Index].Visible = !AppBranding.Instance.Is("Quaravan, ZENTATRO");
                // DefaultGroup and DefaultGroup_Alias may be missing from the result, so each is
                // shown only when present.
                if (grid.Columns["DefaultGroup"] != null)
                {
                    grid.Columns["DefaultGroup"].Visible = true;
                    grid.Columns[grid.Columns["DefaultGroup"].Index].HeaderText = "Default Group";
                }
                if (grid.Columns["DefaultGroup_Alias"] != null)
                {
                    grid.Columns["DefaultGroup_Alias"].Visible = true;
                    grid.Columns[grid.Columns["DefaultGroup_Alias"].Index].HeaderText = "Default Group Alias";
                }

                // The ID column header uses the branded radio ID name.
                grid.Columns[grid.Columns["DisplayID"].Index].HeaderText = AppBranding.Instance.RadioIdName;
                grid.Columns[grid.Columns["CADIAlias"].Index].HeaderText = "CADI Alias";

                // May have modifications above, so don't allow sorting until after appropriate
                // columns have been modified.
                for (int i = 0; i < grid.Columns.Count; i++)
                    grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The entry count is taken after binding, so it equals the number of rows left
                // after the database or in-memory filtering.
                this.lblEntries.Text = "Entries: " + grid.Rows.Count + " ";
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overload that calls the main Reset with ModulationRequired set to false.
        /// </summary>
        public void Reset(GwSecurity pUser, bool ignoreCompatibility, ArrayList excludedUnitIds, DataTable idsTable,
                           string wacnId, string systemId, GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_Bands band, GWEnumerations.RESOURCE_SecurityTypes securityType)
        {
            Reset(pUser, ignoreCompatibility, false, excludedUnitIds, idsTable, wacnId, systemId, modulationType, band, securityType);
        }

        /// <summary>
        /// Reuses the open dialog for new criteria: clears the grid, replaces the state, restores
        /// the saved filter and rebuilds the exclusion keys. It does not query, so the grid stays
        /// empty until a load runs.
        /// </summary>
        public void Reset(GwSecurity pUser, bool ignoreCompatibility, bool modulationRequired, ArrayList excludedUnitIds, DataTable idsTable,
                   string wacnId, string systemId, GWEnumerations.RESOURCE_ModulationTypes modulationType, GWEnumerations.RESOURCE_Bands band, GWEnumerations.RESOURCE_SecurityTypes securityType)
        {
            grid.DataSource = null;
            grid.Columns.Clear();
            rowsSelected = 0;

            User = pUser;
            tblResIds = idsTable;
            ExcludedUnitIds = excludedUnitIds;
            IgnoreCompatibility = ignoreCompatibility;
            ModulationRequired = modulationRequired;
            // Starts an empty base selection list so no result from the previous use comes back.
            SelectedResources = new ArrayList();

            ModulationType = modulationType;
            SecurityType = securityType;
            Band = band;
            WacnId = wacnId;
            SystemId = systemId;

            // Restores the saved filter text into the text boxes and agency list, as the Load
            // handler does.
            GetParameters();

            lblEntries.Text = "Entries: 0 ";
            lblSelected.Text = "Selected: 0 / " + MaxSelection.ToString();
            lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

            // Set WacnId:SystemId header information
            if (!string.IsNullOrEmpty(WacnId))
                lblSystemIdValue.Text = WacnId;
            else
                lblSystemIdValue.Text = "Any";
            if (!string.IsNullOrEmpty(SystemId))
                lblSystemIdValue.Text += ":" + GenWatchHelper.GWCommon.GetFormattedSystemId(SystemId, globalSettings.SystemidFormat);
            else
                lblSystemIdValue.Text += ":Any";

            // Unbinds the grid again, though it was already unbound above.
            grid.DataSource = null;

            // Rebuild excluded Ids
            BuildExcludedIdClause();
        }

        /// <summary>
        /// Changes the target system and its label only; the grid, the exclusion keys and the other
        /// criteria are left as they are until the next load.
        /// </summary>
        public void SetSystem(string pWacnId, string pSystemID)
        {
            WacnId = pWacnId;
            SystemId = pSystemID;
            lblSystemIdValue.Text = (string.IsNullOrEmpty(WacnId) ? "Any" : WacnId) + ":" +
                (string.IsNullOrEmpty(SystemId) ? "Any" : GWCommon.GetFormattedSystemId(SystemId, globalSettings.SystemidFormat));
        }

        /// <summary>
        /// Fills the agency combo box with "Any" followed by one item per row from the agency
        /// query. The query depends on the ViewAllAgencies privilege and the user name.
        /// </summary>
        private void LoadAgencies(ref ComboBox cb)
        {
            string query = GenWatchHelper.GwDatabase.Views.Resources.Agencies.UniqAndLocationAgencyName(User.HasPrivilege("ViewAllAgencies"), User.UserName);

            ArrayList vals = new ArrayList();

            // When the database is down, the list stays empty and the combo box is still bound, so
            // SelectedValue is null and later loads pass 0.
            if (!DatabaseDown)
            {
                SqlDataReader rs;
                try
                {
                    rs = Database.ExecuteReader(query);
                }
                catch (SqlException sq)
                {
                    frmMessageBox.ShowDialog("Cannot load Agencies due to a database error.\n\n" + sq.Message, "Database Error");
                    // On error the method returns before binding, so the combo box keeps no items.
                    return;
                }
                catch (InvalidOperationException oe)
                {
                    frmMessageBox.ShowDialog("Cannot load Agencies due to an error.\n\n" + oe.Message, "Error loading Agencies");
                    return;
                }

                if (rs == null)
                    return;

                // "Any" goes first with the value "0", which the query builders receive as the
                // agency filter.
                vals.Add(new ComboBoxItemObject("0", "Any"));

                while (rs.Read())
                {
                    // Each item pairs the agency's Uniq value with its display name.
                    ComboBoxItemObject cboItem = new ComboBoxItemObject(Convert.ToString(rs["Uniq"]), Convert.ToString(rs["Name"]));
                    vals.Add(cboItem);
                }
                rs.Dispose();
            }

            // Binds through the item's LongValue and ShortValue properties: the name is shown and
            // the Uniq value is used.
            cb.DisplayMember = "LongValue";
            cb.ValueMember = "ShortValue";
            cb.DataSource = vals;
        }

        /// <summary>
        /// Ticks or unticks every row while keeping rowsSelected equal to the number of ticked
        /// rows.
        /// </summary>
        protected override void ToggleAllListItemsCheckedState(bool checkedState)
        {
            if (checkedState)
            {
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    // Stops when the limit is reached and colours the label; for example, with
                    // MaxSelection 5, 2 rows already ticked and 10 rows shown, rows are ticked
                    // until the count reaches 5, and the next pass breaks.
                    if (rowsSelected >= MaxSelection)
                    {
                        lblSelected.ForeColor = AppFormBranding.GetBrand().LabelAttentionTextColor;
                        break;
                    }

                    // Only rows that are not already ticked are counted, so rows that were ticked
                    // before are not counted twice.
                    if (grid[0, i].Value == null || !(bool)grid[0, i].Value)
                    {
                        grid[0, i].Value = checkedState;
                        rowsSelected++;
                    }
                }
            }
            else
            {
                // Unticking clears every row, so the count can simply go back to zero.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    grid[0, i].Value = checkedState;
                }
                lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;
                rowsSelected = 0;
            }
            lblSelected.Text = "Selected: " + rowsSelected + " / " + MaxSelection.ToString();
        }

        /// <summary>
        /// Empties the grid and the count without touching the filter or criteria.
        /// </summary>
        public void ClearIDs()
        {
            grid.DataSource = null;
            grid.Columns.Clear();
            rowsSelected = 0;
        }

        /// <summary>
        /// The base class gets the count from here and does not count the tick cells itself.
        /// </summary>
        protected override int GetSelectedCount()
        {
            return rowsSelected;
        }

        /// <summary>
        /// Restores the six saved filter values in the order SetParameters writes them: ID, alias,
        /// CADI alias, serial number, address and Location:Agency.
        /// </summary>
        private void GetParameters()
        {
            string filter = GenWatchHelper.GenWatchSettings.GetSetting(GenWatchHelper.GenWatchSettings.GenWatchSetting.IDSelector);

            // Turns the separator token into a newline so a single-character Split can be used;
            // for example, "12[VALUE SEPERATOR]abc" splits to "12" and "abc", which fill the ID
            // and alias boxes.
            filter = filter.Replace("[VALUE SEPERATOR]", "\n");
            string[] vals = filter.Split('\n');

            if (vals.Length >= 1)
                this.txtUnitId.Text = vals[0];

            if (vals.Length >= 2)
                this.txtAlias.Text = vals[1];

            if (vals.Length >= 3)
                this.txtCADIAlias.Text = vals[2];

            if (vals.Length >= 4)
                this.txtSerialNumber.Text = vals[3];

            if (vals.Length >= 5)
                this.txtAddress.Text = vals[4];

            // Matches the saved agency text against each item's ToString; when several items
            // match, the last one wins, and when none match the selection is left unchanged.
            if (vals.Length >= 6)
            {
                for (int i = 0; i < cbLocationAgency.Items.Count; i++)
                {
                    if (GenWatchHelper.GWCommon.StringCompare(this.cbLocationAgency.Items[i].ToString(), vals[5]))
                    {
                        this.cbLocationAgency.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the filter as one setting string with the values joined by the separator token,
        /// in the order GetParameters reads them back.
        /// </summary>
        private void SetParameters()
        {
            System.Text.StringBuilder newValues = new System.Text.StringBuilder();
            newValues.Append(this.txtUnitId.Text);
            newValues.Append("[VALUE SEPERATOR]");
            newValues.Append(this.txtAlias.Text);
            newValues.Append("[VALUE SEPERATOR]");
            newValues.Append(this.txtCADIAlias.Text);
            newValues.Append("[VALUE SEPERATOR]");
            newValues.Append(this.txtSerialNumber.Text);
            newValues.Append("[VALUE SEPERATOR]");
            newValues.Append(this.txtAddress.Text);
            newValues.Append("[VALUE SEPERATOR]");
            // Append(object) writes the item's ToString, which is what GetParameters later
            // compares against; a null selection adds nothing.
            newValues.Append(this.cbLocationAgency.SelectedItem);
            GenWatchHelper.GenWatchSettings.SetSetting("IDSelector", newValues.ToString());
        }

        /// <summary>
        /// Returns the branded radio ID name, with "s" added for the plural.
        /// </summary>
        public override string GetResourceName(bool plural)
        {
            if (plural)
                return AppBranding.Instance.RadioIdName + "s";
            else
                return AppBranding.Instance.RadioIdName;
        }

        private void frmUnitIDSelector_Load(object sender, EventArgs e)
        {
            // The agencies must be loaded before GetParameters, because the saved Location:Agency
            // value can only be matched against items that already exist.
            this.LoadAgencies(ref this.cbLocationAgency);
            GetParameters();

            txtUnitId.Focus();
        }

        /// <summary>
        /// Builds a UnitIdObject for each ticked row from the hidden raw columns. Every one of the
        /// named columns must exist in the result, or its lookup returns null and the method
        /// throws.
        /// </summary>
        protected override ArrayList GetSelectedItems()
        {
            ArrayList selectedIds = new ArrayList();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid[0, i].Value != null && (bool)grid[0, i].Value)
                {
                    UnitIdObject unitId = new UnitIdObject();
                    unitId.WacnId = Convert.ToString(grid[grid.Columns["WacnId"].Index, i].Value);
                    unitId.SystemId = Convert.ToString(grid[grid.Columns["SystemId"].Index, i].Value);
                    unitId.Uniq = Convert.ToInt32(grid[grid.Columns["Uniq"].Index, i].Value);
                    unitId.Id = Convert.ToInt64(grid[grid.Columns["ID"].Index, i].Value);
                    unitId.DisplayId = Convert.ToString(grid[grid.Columns["DisplayID"].Index, i].Value);
                    unitId.Alias = Convert.ToString(grid[grid.Columns["Alias"].Index, i].Value);
                    unitId.CADiAlias = Convert.ToString(grid[grid.Columns["CADIAlias"].Index, i].Value);
                    unitId.ModulationType = Convert.ToInt32(grid[grid.Columns["ModulationType"].Index, i].Value);
                    unitId.Location = Convert.ToString(grid[grid.Columns["Location"].Index, i].Value);
                    unitId.Agency = Convert.ToString(grid[grid.Columns["Agency"].Index, i].Value);
                    unitId.Band = Convert.ToInt32(grid[grid.Columns["Band"].Index, i].Value);
                    unitId.SecurityType = Convert.ToInt32(grid[grid.Columns["SecurityType"].Index, i].Value);

                    selectedIds.Add(unitId);
                }
            }

            return selectedIds;
        }

        /// <summary>
        /// Only forwards to the base handler.
        /// </summary>
        protected override void TextBox_Enter(object sender, EventArgs e)
        {
            base.TextBox_Enter(sender, e);
        }


        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return in any filter box or in the agency list runs a new load with the
            // current filter.
            if (e.KeyCode == Keys.Return)
            {
                LoadResourceList();
            }
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancels grid data errors so that a cell value which cannot be shown does not stop
            // the load or the clicks.
            e.Cancel = true;
        }

        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the tick column count; a row index below zero is the header row.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                if (grid[e.ColumnIndex, e.RowIndex].Value == null || ((bool)grid[e.ColumnIndex, e.RowIndex].Value == false))
                {
                    // With a limit of one, any earlier tick is cleared first, so a new click moves
                    // the selection instead of being refused.
                    if (MaxSelection == 1)
                    {
                        ToggleAllListItemsCheckedState(false);
                        rowsSelected = 0;
                    }

                    // Below the limit the row is ticked and counted; at the limit the label turns
                    // to the attention colour and the row stays unticked.
                    if (rowsSelected < MaxSelection)
                    {
                        grid[e.ColumnIndex, e.RowIndex].Value = true;
                        rowsSelected++;
                    }
                    else
                    {
                        this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelAttentionTextColor;
                    }
                }
                else
                {
                    // Unticking always frees a slot, so the label goes back to the normal colour.
                    grid[e.ColumnIndex, e.RowIndex].Value = false;
                    rowsSelected--;
                    this.lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;
                }
                CheckOkFocus();
                lblSelected.Text = "Selected: " + rowsSelected + " / " + MaxSelection.ToString();
            }
        }

        /// <summary>
        /// A user close while DialogResult is still None is cancelled; a close that has a result
        /// set goes to the base handler.
        /// </summary>
        protected override void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && this.DialogResult == DialogResult.None)
            {
                // Ignore user closing, but cancel (Mono reports the close of OK and Cancel as user closing too).
                e.Cancel = true;
                return;
            }
            base.Dialog_FormClosing(sender, e);
        }

        /// <summary>
        /// Runs the base select-all and then updates the OK focus from the new count.
        /// </summary>
        protected override void btnSelectAll_Click(object sender, EventArgs e)
        {
            base.btnSelectAll_Click(sender, e);
            this.CheckOkFocus();
        }

        /// <summary>
        /// Runs the base unselect-all and then updates the OK focus in the same way.
        /// </summary>
        protected override void btnUnselectAll_Click(object sender, EventArgs e)
        {
            base.btnUnselectAll_Click(sender, e);
            this.CheckOkFocus();
        }

        /// <summary>
        /// Only forwards to the base handler; the filter boxes are wired to this in
        /// InitializeComponent.
        /// </summary>
        protected override void Control_TextChanged(object sender, EventArgs e)
        {
            base.Control_TextChanged(sender, e);
        }
    }
}
