/*
 * Shows a checkable list of sites, narrowed by the caller's WACN, system ID and zone and by the ID
 * and alias text the user types, and returns the checked rows as SiteObject instances. On load,
 * the saved ID and alias text is restored and the first two columns are adjusted for the fixed
 * filters. LoadResourceList saves that text back to settings, then fills a DataTable either by
 * filtering a table supplied by the caller or by running a database query whose text depends on
 * the user's privileges. Excluded sites are matched by a key that joins WACN, system ID, zone and
 * ID with "-|-". Each row becomes a list item whose Tag holds its SiteObject, and GetSelectedItems
 * reads those Tags back from the checked items.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms ;
using System.Data.SqlClient;



namespace GenWatchHelper.Forms
{
    /// <summary>
    /// List of sites from which a single seleciton can be made.
    /// </summary>
    public class frmSiteSelector : frmResourceSelectorBase
    {
        /// <summary>
        /// Read by BuildQuery to choose between the privilege-restricted query and the unrestricted
        /// one, and to pass the user name to the restricted one.
        /// </summary>
        GwSecurity User;
        int ZoneId = 0; // restrict the search to a specific zone, if non-zero
        /// <summary>
        /// Set only by the constructor that takes RES_Sites, after the chained constructor has run;
        /// it is first read when LoadResourceList calls FillDataTable, so setting it that late
        /// still takes effect.
        /// </summary>
        DataTable tblResSites = null; // sites supplied by the caller, queried instead of the database when set
        
        //// Required designer variable.
        private System.ComponentModel.IContainer components;

        #region Controls
        //// NOTE: The following procedure is required by the Windows Form Designer and must be modified within the Windows Form Designer. Do not modify within the code editor.
        private System.Windows.Forms.Label lblAlias;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblSiteId;
        private System.Windows.Forms.Label lblSystemIdValue;
        private System.Windows.Forms.TextBox txtAlias;
        private System.Windows.Forms.Label lblSystemId;
        private System.Windows.Forms.ColumnHeader colID;
        private System.Windows.Forms.ColumnHeader colAlias;
        private System.Windows.Forms.ColumnHeader colSystemID;
        private System.Windows.Forms.ListView lvList;

        /// <summary>
        /// Shared sorter whose CurrentColumn is changed by SortListView on each header click.
        /// </summary>
        private ListViewItemComparer ColumnComparer = new ListViewItemComparer(1);
        private System.Windows.Forms.Label lblZoneValue;
        private System.Windows.Forms.Label lblZoneId;
        private System.Windows.Forms.ColumnHeader colZoneId;
        /// <summary>
        /// An empty WacnId or SystemId means no restriction: the label shows "Any" and no filter
        /// term is added for it.
        /// </summary>
        private string WacnId = string.Empty;
        private string SystemId = string.Empty;
        /// <summary>
        /// Replaced by the constructor argument; each element is cast to SiteObject when exclusion
        /// keys are built.
        /// </summary>
        private ArrayList ExcludedSites = new ArrayList();
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maxSelection">Allowable number of sites to select.</param>
        /// <param name="wacnId">Used to filter results.</param>
        /// <param name="systemId">Used to filter results.</param>
        /// <param name="excludedSites">Allows sites to be hidden from view.</param>
        public frmSiteSelector(GwSecurity user, int maxSelection, string wacnId, string systemId, int zoneId, ArrayList excludedSites, GlobalSettings globals)
            : base(maxSelection, -1, globals)
        {
            //// Required for Windows Form Designer support.
            InitializeComponent();
            // Must follow InitializeComponent, because it rewrites the "[Zone]" placeholder in
            // labels the designer code has just created.
            SetGuiBranding();

            User = user;
            WacnId = wacnId;
            SystemId = systemId;
            ZoneId = zoneId;
            ExcludedSites = excludedSites;

            // The label shows WACN and system ID joined by a colon, each part replaced by "Any"
            // when empty; for example WACN "A1" with no system ID gives "A1:Any".
            if (!string.IsNullOrEmpty(WacnId))
            {
                lblSystemIdValue.Text = WacnId;  
            }
            else
            {
                lblSystemIdValue.Text = "Any";
            }

            if (!string.IsNullOrEmpty(SystemId))
            {
                lblSystemIdValue.Text += ":" + GWCommon.GetFormattedSystemId(SystemId, globalSettings.SystemidFormat); 
            }
            else
            {
                lblSystemIdValue.Text += ":Any"; 
            }

            if (ZoneId == 0)
            {
                lblZoneValue.Text = "Any";
            }
            else
            {
                lblZoneValue.Text = ZoneId.ToString(); 
            }

            // Nothing is checked yet, so the count starts at zero against the maximum.
            lblSelected.Text = "Selected: 0 / " + MaxSelection;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maxSelection">Allowable number of sites to select.</param>
        /// <param name="wacnId">Used to filter results.</param>
        /// <param name="systemId">Used to filter results.</param>
        /// <param name="excludedSites">Allows sites to be hidden from view.</param>
        public frmSiteSelector(GwSecurity user, int maxSelection, string wacnId, string systemId, int zoneId, ArrayList excludedSites, DataTable RES_Sites, GlobalSettings globals)
            :this(user, maxSelection, wacnId, systemId, zoneId, excludedSites, globals)
        {
            tblResSites = RES_Sites;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maxSelection">Maximum allowable number of sites to select.</param>
        /// <param name="minSelection">Minimum allowable number of sites to select.</param>
        /// <param name="wacnId">Used to filter results.</param>
        /// <param name="systemId">Used to filter results.</param>
        /// <param name="excludedSites">Allows sites to be hidden from view.</param>
        public frmSiteSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId, string systemId, int zoneId, ArrayList excludedSites, GlobalSettings globals)
            : this(user, maxSelection, wacnId, systemId, zoneId, excludedSites, globals)
        {
            // Applied after the chained constructor has finished, so this value is the one left in
            // MinSelection.
            MinSelection = minSelection;
        }

        /// <summary>
        /// Returns the count of selected items.
        /// </summary>
        /// <returns></returns>
        protected override int GetSelectedCount()
        {
            // Returns 0 when the list view has not been created yet.
            if (lvList == null) { return 0; }
            return lvList.CheckedIndices.Count;
        }

        protected override void SetGuiBranding()
        {
            base.SetGuiBranding();

            // Puts the branded zone name in place of the "[Zone]" placeholder that the designer
            // code sets in this label and column header.
            lblZoneId.Text = lblZoneId.Text.Replace("[Zone]", AppBranding.Instance.ZoneName);
            colZoneId.Text = colZoneId.Text.Replace("[Zone]", AppBranding.Instance.ZoneName);
        }

        /// <summary>
        /// Returns the base/plural name of the resource.  This is used for form labels and button labels.
        /// </summary>
        /// <returns></returns>
        public override string GetResourceName(bool plural)
        {
            // Returns the plural word when plural is true, otherwise the singular.
            if (plural is bool && (bool)plural)
            {
                return "sites";
            }
            else
            {
                return "site";
            }
        }

        /// <summary>
        /// Load the list view with the list of sites.
        /// </summary>
        protected override void LoadResourceList()
        {
            // Builds the list from scratch on each call; the counters are reset before any rows
            // are added, so an empty result leaves both at zero.
            Cursor = Cursors.WaitCursor;

            // store the form parameters so that they persist in the settings file
            SetParameters(); // must be set prior to executing query
            DataTable dt = new DataTable();
            
            // execute query and return data
            if (!FillDataTable(ref dt)) { Cursor = Cursors.Default; return; }

            lvList.BeginUpdate();
            lvList.Items.Clear();
            lblEntries.Text = "Entries: 0 ";
            lblSelected.Text = "Selected: 0 / " + MaxSelection;
            lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

            // BeginUpdate was called above and is normally ended inside FillResourceListView, so
            // this early exit has to call EndUpdate itself.
            if (dt.Rows.Count == 0)
            {
                lvList.EndUpdate();
                Cursor = Cursors.Default;
                return;
            }

            FillResourceListView(dt);
            lblEntries .Text = "Entries: " + lvList.Items.Count .ToString () + " "  ;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds a list view item for each site row in the table.
        /// </summary>
        /// <param name="dt"></param>
        private void FillResourceListView(DataTable dt)
        {
            // Each row must have WacnId, SystemId, ZoneId, Uniq, ID and Alias columns; the numeric
            // ones go through Convert.ToInt32.
            for (int i = 0; i < dt.Rows.Count; i++ )
            {
                SiteObject site = new SiteObject();
                site.WacnId = Convert.ToString(dt.Rows[i]["WacnId"]);
                site.SystemId = Convert.ToString(dt.Rows[i]["SystemId"]);
                site.ZoneId = Convert.ToInt32(dt.Rows[i]["ZoneId"]);
                site.Uniq = Convert.ToInt32(dt.Rows[i]["Uniq"]);
                site.Id = Convert.ToInt32(dt.Rows[i]["ID"]);
                site.Alias = Convert.ToString(dt.Rows[i]["Alias"]);
            
                // The first column shows WACN and formatted system ID joined by a colon; the
                // sub-items follow in the column order zone, site ID, alias.
                ListViewItem lvItem = new ListViewItem(site.WacnId + ":" + GWCommon.GetFormattedSystemId(site.SystemId, globalSettings.SystemidFormat));
                lvItem.Tag = site;
                lvItem.SubItems.Add(site.ZoneId.ToString());
                lvItem.SubItems.Add(site.Id.ToString());
                lvItem.SubItems.Add(site.Alias);

                lvList.Items.Add(lvItem);
            }
            // Ends the update that the caller, LoadResourceList, began, so this method must only
            // run after BeginUpdate.
            lvList.EndUpdate();
        }

        /// <summary>
        /// Validate data entry and assemble the SQL command text prior to querying the database.
        /// </summary>
        /// <param name="excludedList">Ensures a resource does not appear multiple times.</param>
        private string BuildQuery(string[] excludedList)
        {
            string sql = string.Empty;

            // The user-name-restricted query is used only when the user lacks ViewAllSites and the
            // module name does not match "GW_Security"; either condition alone selects the
            // unrestricted query.
            if (!User.HasPrivilege("ViewAllSites") && !GWCommon.StringCompare("GW_Security", User.ModuleName))
            {
                sql = GwDatabase.Views.Resources.Sites.BySelectorCriteria(
                    WacnId, SystemId, ZoneId, txtId.Text, txtAlias.Text, excludedList, User.UserName);
            }
            else // global security override by priv or visualization
            {
                sql = GwDatabase.Views.Resources.Sites.BySelectorCriteriaWithViewAllSitesPrivilege(
                    WacnId, SystemId, ZoneId, txtId.Text, txtAlias.Text, excludedList);
            }

            return sql;
        }

        /// <summary>
        /// Converts the excluded sites to a string array for querying.
        /// </summary>
        /// <returns></returns>
        private string[] BuildExcludedResourceClause()
        {
            // Key layout must match the one built in FillDataTable; for example WACN "A1", system
            // "2F", zone 3 and ID 12 give "A1-|-2F-|-3-|-12".
            string[] excludedList = new string[ExcludedSites.Count];
            for (int i = 0; i < ExcludedSites.Count; i++)
            {
                SiteObject site = (SiteObject)ExcludedSites[i];
                excludedList[i] = site.WacnId + "-|-" + site.SystemId + "-|-" + site.ZoneId + "-|-" + site.Id;
            }
            return excludedList;
        } // end of: BuildExcludedResourceClause(

        /// <summary>
        /// Issue the query to the database.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool FillDataTable(ref DataTable dt)
        {
            // Caller-supplied table path: rows are picked with a DataTable filter expression, not
            // SQL, and exclusions are applied here row by row.
            if (tblResSites != null)
            {
                // select the supplied sites matching the WACN, system and zone
                string filter = string.Empty;
                // Each term is added only for a non-empty value, and " AND " goes in only once a
                // term already exists, so with no criteria the filter stays empty.
                if (!string.IsNullOrEmpty(WacnId)) { filter = "WacnId = '" + EscapeFilterValue(WacnId) + "'"; }
                if (!string.IsNullOrEmpty(SystemId)) { filter += (filter.Length > 0 ? " AND " : "") + "SystemId = '" + EscapeFilterValue(SystemId) + "'"; }
                if (ZoneId != 0) { filter += (filter.Length > 0 ? " AND " : "") + "ZoneId = " + ZoneId; }
                // ID is converted to a string so LIKE can match part of a number; typing "2"
                // matches IDs such as 2, 12 and 20.
                if (txtId.Text.Length > 0) { filter += (filter.Length > 0 ? " AND " : "") + "Convert(ID, 'System.String') LIKE '%" + EscapeLikeValue(txtId.Text) + "%'"; }
                if (txtAlias.Text.Length > 0) { filter += (filter.Length > 0 ? " AND " : "") + "Alias LIKE '%" + EscapeLikeValue(txtAlias.Text) + "%'"; }
                // An empty filter string makes Select return every row of the supplied table.
                DataRow[] rows = tblResSites.Select(filter);
                // A null exclusion list is treated here as no exclusions.
                string[] excludedList = ExcludedSites == null ? new string[0] : BuildExcludedResourceClause();

                // LoadResourceList passes an empty table, so its schema is copied from the
                // supplied table before ImportRow; ref lets this new table reach the caller.
                if (dt.Columns.Count == 0) { dt = tblResSites.Clone(); }

                for (int i = 0; i < rows.Length; i++)
                {
                    // Built the same way as BuildExcludedResourceClause, so a row is skipped
                    // exactly when all four parts match an excluded site.
                    string key = Convert.ToString(rows[i]["WacnId"]) + "-|-" + Convert.ToString(rows[i]["SystemId"]) + "-|-" + Convert.ToInt32(rows[i]["ZoneId"]) + "-|-" + Convert.ToInt32(rows[i]["ID"]);
                    if (Array.IndexOf(excludedList, key) >= 0) { continue; }
                    dt.ImportRow(rows[i]);
                }
            }
            else // database interface
            {
                // define the exclusion clause to be passed into the query
                string[] excludedList = BuildExcludedResourceClause();

                string sql = BuildQuery(excludedList);
                SqlDataReader reader = Database.ExecuteReader(sql);

                // A null reader is reported to LoadResourceList as a failure, which then leaves
                // the list unchanged.
                if (reader == null) { return false; }

                // The reader is read to the end by Load before it is disposed.
                dt.Load(reader);
                reader.Dispose();
            } // end of: else // database interface
            return true;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted DataTable filter expression.
        /// </summary>
        internal static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so the value cannot close the quoted literal; "O'Brien"
            // becomes "O''Brien", and null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a value for use inside a quoted LIKE pattern of a DataTable filter expression.
        /// </summary>
        internal static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in EscapeFilterValue(value))
            {
                // Wraps LIKE wildcard and bracket characters in brackets so they match literally;
                // "50%" becomes "50[%]". Quotes were already doubled by EscapeFilterValue.
                if (c == '*' || c == '%' || c == '[' || c == ']') { sb.Append('[').Append(c).Append(']'); }
                else { sb.Append(c); }
            }
            return sb.ToString();
        }

        #region User Events
        /// <summary>
        /// Sets the selected state of the list items.
        /// </summary>
        /// <param name="checkedState">Select (true) or deselect (false) all items in the list.</param>
        protected override void ToggleAllListItemsCheckedState(bool checkedState)
        {
            // Sets each item in turn and re-counts after each one; once the count exceeds
            // MaxSelection, i is moved past the end to stop the loop.
            for (int i = 0; i < lvList.Items.Count; i++)
            {
                lvList.Items[i].Checked = checkedState;

                if (GetSelectedCount() > MaxSelection)
                { 
                    i = lvList.Items.Count; 
                }
            }
        }

        /// <summary>
        /// Returns all checked items from the listview.
        /// </summary>
        /// <returns></returns>
        protected override ArrayList GetSelectedItems()
        {
            ArrayList selectedItems = new ArrayList();

            // CheckedIndices maps each position among the checked items to that item's index in
            // Items, and its Tag is the SiteObject set by FillResourceListView.
            for (int i = 0; i < GetSelectedCount(); i++)
            {
                selectedItems.Add(lvList.Items[lvList.CheckedIndices[i]].Tag);
            }

            return selectedItems; // array list of selected SiteObject instances
        }

        /// <summary>
        /// Capture the default parameters.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmZoneSelector_Load(object sender, EventArgs e)
        {
            // refresh the display with saved parameters
            GetParameters();

            // The restored filter text is in place before focus goes to the first search box.
            txtId.Focus();
        }

        /// <summary>
        /// Sort the listview based on the selected column.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The clicked column's index becomes the sort key.
            SortListView(e.Column);
        }

        /// <summary>
        /// These overrides only forward to the base class; the designer code wires the text box and
        /// list view events to them.
        /// </summary>
        protected override void TextBox_Enter(object sender, EventArgs e)
        {
            base.TextBox_Enter(sender, e);
        }

        protected override void ListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            base.ListView_ItemCheck(sender, e);
        }

        protected override void ListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            base.ListView_ItemChecked(sender, e);
        }

        /// <summary>
        /// Wired to the KeyUp event of both text boxes, so pressing Return in either one runs the
        /// search again.
        /// </summary>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Refresh with data
            if (e.KeyCode == Keys.Return) { LoadResourceList(); }
        }

        protected override void Control_TextChanged(object sender, EventArgs e)
        {
            base.Control_TextChanged(sender, e);
        }
        #endregion

        #region IListViewItemSorter

        #region Public Members
        /// <summary>
        /// Sort the listview based on the selected column.
        /// </summary>
        /// <param name="columnIndex"></param>
        private void SortListView(Int32 columnIndex)
        {
            // The column must be set before the comparer is assigned and Sort is called, so the
            // new key is used for this sort.
            ColumnComparer.CurrentColumn = columnIndex;
            lvList.ListViewItemSorter = ColumnComparer;
            lvList.Sort();
        }
        #endregion Public Methods
        #endregion
        #region Local Functions
        /// <summary>
        /// Reads the saved parameters and sets up the listview columns.
        /// </summary>
        private void GetParameters()
        {
            // The saved text comes from SetParameters; "12[VALUE SEPERATOR]North" restores ID "12"
            // and alias "North". Split always returns at least one element, so the first check
            // always passes.
            string param = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.SiteSelector);
            param = param.Replace("[VALUE SEPERATOR]", "\n");
            string[] settings = param.Split('\n');

            if (settings.Length >= 1)
            {
                txtId.Text = settings[0];
            }
            if (settings.Length >= 2)
            {
                txtAlias.Text = settings[1];
            }
            
            if (!string.IsNullOrEmpty(SystemId))
            {
                // When the caller fixes the system ID, the first column is left without a header
                // and narrowed to 25 pixels.
                lvList.Columns[0].Text = string.Empty;
                lvList.Columns[0].Width = 25;
            }
            else
            {
                lvList.Columns[0].Text = "WACN:System ID";
                lvList.Columns[0].Width = 70;
            }

            // When the caller fixes a positive zone, the zone column is hidden by giving it zero
            // width.
            if (ZoneId > 0)
            {
                lvList.Columns[1].Text = string.Empty;
                lvList.Columns[1].Width = 0;
            }
            else
            {
                lvList.Columns[1].Text = AppBranding.Instance.ZoneName + " ID";
                lvList.Columns[1].Width = 70;
            }
        }

        /// <summary>
        /// Writes the parameters to the settings.
        /// </summary>
        private void SetParameters()
        {
            // Writes the ID and alias text with the separator marker between them, the layout that
            // GetParameters expects.
            System.Text.StringBuilder param = new System.Text.StringBuilder();
            param.Append(txtId.Text);
            param.Append("[VALUE SEPERATOR]");
            param.Append(txtAlias.Text);

            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SiteSelector, param.ToString());
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// 
        /// This method is called from the overridden protected member.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if there is one, before the base form
            // releases its own resources.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSiteSelector));
            this.lblAlias = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblSiteId = new System.Windows.Forms.Label();
            this.lblSystemIdValue = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.lblSystemId = new System.Windows.Forms.Label();
            this.lblZoneValue = new System.Windows.Forms.Label();
            this.lblZoneId = new System.Windows.Forms.Label();
            this.colSystemID = new System.Windows.Forms.ColumnHeader();
            this.colZoneId = new System.Windows.Forms.ColumnHeader();
            this.lvList = new System.Windows.Forms.ListView();
            this.colID = new System.Windows.Forms.ColumnHeader();
            this.colAlias = new System.Windows.Forms.ColumnHeader();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 321);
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
            this.pnlTop.Controls.Add(this.lblZoneValue);
            this.pnlTop.Controls.Add(this.lblZoneId);
            this.pnlTop.Controls.Add(this.txtAlias);
            this.pnlTop.Controls.Add(this.lblAlias);
            this.pnlTop.Controls.Add(this.txtId);
            this.pnlTop.Controls.Add(this.lblSiteId);
            this.pnlTop.Controls.Add(this.lblSystemIdValue);
            this.pnlTop.Controls.Add(this.lblSystemId);
            this.pnlTop.Size = new System.Drawing.Size(456, 139);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSystemIdValue, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblSiteId, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.txtAlias, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblZoneId, 0);
            this.pnlTop.Controls.SetChildIndex(this.lblZoneValue, 0);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(5, 105);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.lvList);
            this.pnlGrid.Location = new System.Drawing.Point(0, 139);
            this.pnlGrid.Size = new System.Drawing.Size(456, 182);
            // 
            // lblAlias
            // 
            this.lblAlias.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlias.Location = new System.Drawing.Point(15, 105);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Size = new System.Drawing.Size(157, 16);
            this.lblAlias.TabIndex = 168;
            this.lblAlias.Text = "Alias (Contains):";
            // 
            // txtId
            // 
            this.txtId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtId.Location = new System.Drawing.Point(165, 73);
            this.txtId.MaxLength = 8;
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(144, 20);
            this.txtId.TabIndex = 1;
            this.txtId.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtId.Enter += new System.EventHandler(this.TextBox_Enter);
            this.txtId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyUp);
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
            this.txtAlias.Location = new System.Drawing.Point(165, 103);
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
            this.colSystemID.Width = 70;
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
            this.colID,
            this.colAlias});
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(15, 15);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(426, 152);
            this.lvList.TabIndex = 6;
            this.lvList.TabStop = false;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_ItemCheck);
            this.lvList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.lvList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvList_ColumnClick);
            // 
            // colID
            // 
            this.colID.Text = "Site ID";
            this.colID.Width = 70;
            // 
            // colAlias
            // 
            this.colAlias.Text = "Site Alias";
            this.colAlias.Width = 117;
            // 
            // frmSiteSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 386);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(443, 220);
            this.Name = "frmSiteSelector";
            this.Text = "Select Sites";
            this.Load += new System.EventHandler(this.frmZoneSelector_Load);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
