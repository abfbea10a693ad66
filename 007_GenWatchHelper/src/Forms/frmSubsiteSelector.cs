/*
 * Shows a checkbox list of subsites that the user can filter, check and return. The caller fixes
 * the WACN, system, zone and site; the user narrows the list by typing part of a subsite ID or
 * alias. LoadResourceList first saves the typed filter text, then fills a DataTable and finally
 * the list view. The table comes either from a caller-supplied table filtered in memory or from a
 * SQL query built by the Subsites helpers, and caller-listed exclusions are dropped. Each row's
 * Tag holds a SubsiteObject, which GetSelectedItems collects from the checked rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using GenEnumerationLib;
using GenWatchHelper.GwDatabase.Views.Resources;


namespace GenWatchHelper.Forms
{
    public partial class frmSubsiteSelector : frmResourceSelectorBase
    {
        #region Private Variables
        /// <summary>
        /// One comparer serves every header click; SortListView only changes its current column
        /// before sorting.
        /// </summary>
        ListViewItemComparer ColumnComparer = new ListViewItemComparer(1);
        string WacnId = string.Empty;
        string SystemId = string.Empty;
        /// <summary>
        /// Zero means any zone or site: the constructor labels show "Any" and FillDataTable adds no
        /// clause for a zero value.
        /// </summary>
        int ZoneId;
        int SiteId;
        GwSecurity User;
        /// <summary>
        /// Holds SubsiteObject entries, as the cast in BuildExcludedResourceClause requires; the
        /// constructor replaces this list with the caller's.
        /// </summary>
        ArrayList ExcludedSites = new ArrayList();
        /// <summary>
        /// When set by the table-taking constructor, FillDataTable filters this table instead of
        /// querying the database, so it needs the WacnId, SystemId, ZoneId, SiteId, ID, Alias and
        /// Uniq columns.
        /// </summary>
        private DataTable tblResSubsites;
        #endregion

        #region Constructor
        public frmSubsiteSelector(GwSecurity user, int maxSelection, string wacnId, string systemId, int zoneId, int siteId, ArrayList excludedSites, GlobalSettings globals)
            : base(maxSelection, -1, globals)
        {
            InitializeComponent();

            // Must follow InitializeComponent, because branding edits the label and column texts
            // created there.
            SetGuiBranding();
            this.User = user;
            this.WacnId = wacnId;
            this.SystemId = systemId;
            this.ZoneId = zoneId;
            this.SiteId = siteId;
            this.ExcludedSites = excludedSites;            

            if (!string.IsNullOrEmpty(WacnId))
            {
                this.lblSystemIdValue.Text = this.WacnId;
            }
            else
            {
                this.lblSystemIdValue.Text = "Any";
            }

            // The label reads WACN then system; with both empty it reads "Any:Any", and with only
            // a WACN "W1" it reads "W1:Any".
            if (!string.IsNullOrEmpty(SystemId) == true)
            {               
                this.lblSystemIdValue.Text += ":" + GWCommon.GetFormattedSystemId(this.SystemId, globalSettings.SystemidFormat);
            }
            else
            {
                this.lblSystemIdValue.Text += ":Any";
            }

            if (this.ZoneId == 0)
            {
                this.lblZoneValue.Text = "Any";
            }
            else
            {
                this.lblZoneValue.Text = this.ZoneId.ToString();
            }

            if (this.SiteId == 0)
            {
                this.lblSiteValue.Text = "Any";
            }
            else
            {
                this.lblSiteValue.Text = this.SiteId.ToString();
            }
         
            lblSelected.Text = "Selected: 0" + " / " + maxSelection;
        }

        /// <summary>
        /// Chains to the main constructor, then stores the table; from then on loading never
        /// touches the database.
        /// </summary>
        public frmSubsiteSelector(GwSecurity user, int maxSelection, string wacnId, string systemId, int zoneId, int siteId, ArrayList excludedSites, DataTable RES_Subsites, GlobalSettings globals)
            : this(user, maxSelection, wacnId, systemId, zoneId, siteId, excludedSites, globals)
        {
            this.tblResSubsites = RES_Subsites;
        }

        public frmSubsiteSelector(GwSecurity user, int maxSelection, int minSelection, string wacnId, string systemId, int zoneId, int siteId, ArrayList excludedSites, GlobalSettings globals)
            : this(user, maxSelection, wacnId, systemId, zoneId, siteId, excludedSites, globals)
        {
            this.MinSelection = minSelection;
        }
        #endregion

        #region protected Functions
        protected override int GetSelectedCount()
        {
            // Returns 0 while the list view is null; otherwise it counts checked rows, not
            // highlighted ones.
            if (lvList == null)
            {
                return 0;
            }

            return lvList.CheckedIndices.Count;
        }

        protected override void SetGuiBranding()
        {
            base.SetGuiBranding();

            // The "[Zone]" placeholder is replaced by the branded zone name; a later call finds no
            // placeholder and changes nothing.
            lblZoneId.Text = lblZoneId.Text.Replace("[Zone]", AppBranding.Instance.ZoneName);
            colZoneId.Text = colZoneId.Text.Replace("[Zone]", AppBranding.Instance.ZoneName );
        }

        public override string GetResourceName(bool plural)
        {
            if (plural)
            {
                return "subsites";
            }

            return "subsite";
        }
        #endregion

        #region Private Functions      
        protected override void LoadResourceList()
        {
            Cursor = Cursors.WaitCursor;

            // Saved before loading, so the typed filters persist even when the load fails.
            this.SetParameters();

            DataTable dt = new DataTable();

            // On failure the current list stays untouched, because this returns before BeginUpdate
            // and Clear.
            if (!this.FillDataTable(ref dt))
            {
                this.Cursor = Cursors.Default;
                return;
            }

            this.lvList.BeginUpdate();
            this.lvList.Items.Clear();

            // Counters reset to zero because Clear also drops every checked row.
            lblEntries.Text = "Entries: 0 ";
            lblSelected.Text = "Selected: 0" + " / " + MaxSelection;
            lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

            if (dt.Rows.Count == 0)
            {
                // EndUpdate is needed here because FillResourceListView, which normally ends the
                // update, is skipped.
                this.lvList.EndUpdate();
                this.Cursor = Cursors.Default;
                return;
            }

            this.FillResourceListView(dt);

            this.lblEntries.Text = "Entries: " + this.lvList.Items.Count + " ";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Ends the update begun in LoadResourceList, so any other caller must call BeginUpdate
        /// first.
        /// </summary>
        private void FillResourceListView(DataTable dt)
        {
            SubsiteObject obj = null;
          
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                obj = new SubsiteObject();
                // DBNull in a string column becomes an empty string, but in ZoneId, SiteId, Uniq
                // or ID it makes Convert.ToInt32 throw.
                obj.WacnId = Convert.ToString(dt.Rows[i]["WacnId"]);
                obj.SystemId = Convert.ToString(dt.Rows[i]["SystemId"]);
                obj.ZoneId = Convert.ToInt32(dt.Rows[i]["ZoneId"]);
                obj.SiteId = Convert.ToInt32(dt.Rows[i]["SiteId"]);
                obj.Uniq = Convert.ToInt32(dt.Rows[i]["Uniq"]);
                obj.Id = Convert.ToInt32(dt.Rows[i]["ID"]);
                obj.Alias = Convert.ToString(dt.Rows[i]["Alias"]);

                // Sub-items are added in the column order System, Zone, Site, Subsite ID, Alias,
                // so changing the designer columns means changing this order too.
                ListViewItem item = new ListViewItem(obj.WacnId + ":" + GWCommon.GetFormattedSystemId(obj.SystemId, globalSettings.SystemidFormat));

                item.Tag = obj;
                item.SubItems.Add(obj.ZoneId.ToString());
                item.SubItems.Add(obj.SiteId.ToString());
                item.SubItems.Add(obj.Id.ToString());
                item.SubItems.Add(obj.Alias);
                this.lvList.Items.Add(item);
            }
            this.lvList.EndUpdate();
        }

        private string BuildQuery(string[] excludedList)
        {
            string sql = string.Empty;

            // Users without ViewAllSites get the query restricted by their user name, unless the
            // module name compares equal to "GW_Security".
            if (User.HasPrivilege("ViewAllSites") == false && GWCommon.StringCompare("GW_Security", User.ModuleName) == false)
            {
                sql = Subsites.BySelectorCriteria(WacnId, SystemId, this.ZoneId, this.SiteId, txtId.Text, this.txtAlias.Text, excludedList, User.UserName);
            }
            else
            {
                sql = Subsites.BySelectorCriteriaWithViewAllSitesPrivilege(WacnId, SystemId, this.ZoneId, this.SiteId, txtId.Text, this.txtAlias.Text, excludedList);
            }

            return sql;
        }

        private string[] BuildExcludedResourceClause()
        {
            string[] excludedSiteList = new string[this.ExcludedSites.Count];

            for (int i = 0; i < this.ExcludedSites.Count; i++)
            {
                SubsiteObject s = (SubsiteObject)this.ExcludedSites[i]; 
                // Key layout is WACN, system, zone, site, ID joined by "-|-", e.g.
                // "W1-|-S1-|-2-|-5-|-17"; it must match the key built in FillDataTable exactly or
                // exclusions stop working.
                excludedSiteList[i] = s.WacnId + "-|-" + s.SystemId + "-|-" + s.ZoneId + "-|-" + s.SiteId + "-|-" + s.Id;
            }

            return excludedSiteList;
        }

        /// <summary>
        /// Takes dt by ref because the in-memory branch replaces it with a clone of the source
        /// schema; returns false only when the database reader is null.
        /// </summary>
        private bool FillDataTable(ref DataTable dt)
        {
            if (this.tblResSubsites != null)
            {
                // select the supplied subsites matching the WACN, system, zone and site (0 or empty: any) and the typed ID and alias
                string filter = "WacnId = '" + (WacnId ?? string.Empty).Replace("'", "''") + "' AND SystemId = '" + (SystemId ?? string.Empty).Replace("'", "''") + "'";
                // Zone and site are numeric, so they are added unquoted; the WACN and system
                // literals above double each apostrophe for the DataTable expression syntax.
                if (ZoneId != 0) { filter += " AND ZoneId = " + ZoneId; }
                if (SiteId != 0) { filter += " AND SiteId = " + SiteId; }
                // Converting the integer ID to a string lets LIKE match digits inside it, so
                // typing "12" matches 120 and 312.
                if (txtId.Text.Length > 0) { filter += " AND Convert(ID, 'System.String') LIKE '%" + frmSiteSelector.EscapeLikeValue(txtId.Text) + "%'"; }
                if (txtAlias.Text.Length > 0) { filter += " AND Alias LIKE '%" + frmSiteSelector.EscapeLikeValue(txtAlias.Text) + "%'"; }
                DataRow[] rows = tblResSubsites.Select(filter);
                // A null exclusion list means no exclusions; each row is then checked by a linear
                // search of this array.
                string[] excludedList = ExcludedSites == null ? new string[0] : BuildExcludedResourceClause();

                // Clone copies only the schema, so the imported rows keep the column names
                // FillResourceListView reads.
                dt = tblResSubsites.Clone();

                if (rows.Length > 0)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        string key = Convert.ToString(rows[i]["WacnId"]) + "-|-" + Convert.ToString(rows[i]["SystemId"]) + "-|-" + Convert.ToInt32(rows[i]["ZoneId"]) + "-|-" + Convert.ToInt32(rows[i]["SiteId"]) + "-|-" + Convert.ToInt32(rows[i]["ID"]);
                        if (Array.IndexOf(excludedList, key) >= 0) { continue; }
                        dt.ImportRow(rows[i]);
                    }
                }
            }
            else
            {
                string[] excludedList = this.BuildExcludedResourceClause();
                string sql = this.BuildQuery(excludedList);

                SqlDataReader dr = Database.ExecuteReader(sql);

                if (dr == null)
                {
                    return false;
                }

                dt.Load(dr);
                // Load has already consumed every row by this point, so the reader can be
                // disposed.
                dr.Dispose();
            }

            return true;
        }

        private void SortListView(int columnIndex)
        {
            // Assigning the sorter and then calling Sort reorders the rows by the clicked column.
            this.ColumnComparer.CurrentColumn = columnIndex;
            this.lvList.ListViewItemSorter = this.ColumnComparer;
            this.lvList.Sort();
        }

        private void GetParameters()
        {
            string settingString = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.SubsiteSelector);

            // The stored value is ID text, separator, alias text as written by SetParameters;
            // "12[VALUE SEPERATOR]north" gives txtId "12" and txtAlias "north", and an empty
            // setting clears txtId.
            settingString = settingString.Replace("[VALUE SEPERATOR]", "\n");
            string[] parameters = settingString.Split('\n');

            if (parameters.Length >= 1)
            {
                this.txtId.Text = parameters[0];
            }

            if (parameters.Length >= 2)
            {
                this.txtAlias.Text = parameters[1];
            }

            // These texts overwrite the designer and branding headers; a fixed system shrinks the
            // first column to 25, and a fixed positive zone or site hides its column at width 0.
            if (!string.IsNullOrEmpty(this.SystemId))
            {
                this.lvList.Columns[0].Text = string.Empty;
                this.lvList.Columns[0].Width = 25;
            }
            else
            {
                this.lvList.Columns[0].Text = "WACN:System ID";
                this.lvList.Columns[0].Width = 70;
            }

            if (this.ZoneId > 0)
            {
                this.lvList.Columns[1].Text = string.Empty;
                this.lvList.Columns[1].Width = 0;
            }
            else
            {
                this.lvList.Columns[1].Text = AppBranding.Instance.ZoneName + " ID";
                this.lvList.Columns[1].Width = 70;
            }

            if (this.SiteId > 0)
            {
                this.lvList.Columns[2].Text = string.Empty;
                this.lvList.Columns[2].Width = 0;
            }
            else
            {
                this.lvList.Columns[2].Text = "Site ID";
                this.lvList.Columns[2].Width = 70;
            }
        }

        private void SetParameters()
        {
            StringBuilder settingString = new StringBuilder();
            settingString.Append(this.txtId.Text);
            settingString.Append("[VALUE SEPERATOR]");
            settingString.Append(this.txtAlias.Text);

            // Read back by GetParameters on the next load, so both methods must use the same
            // separator.
            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.SubsiteSelector, settingString.ToString());
        }
        #endregion

        #region Overrides
        protected override void ToggleAllListItemsCheckedState(bool checkedState)
        {
            for (int i = 0; i < lvList.Items.Count; i++)
            {
                // The count is checked after each row is set, and the loop ends once it exceeds
                // MaxSelection.
                lvList.Items[i].Checked = checkedState;

                // If the count exceeds the max, then loop needs to exit.
                if (GetSelectedCount() > MaxSelection)
                {
                    i = lvList.Items.Count;
                }
            }
        }

        protected override ArrayList GetSelectedItems()
        {
            ArrayList resourceList = new ArrayList();

            // CheckedIndices follow the current row order, so the result follows the current sort;
            // each Tag is the row's SubsiteObject.
            for (int i = 0; i < this.GetSelectedCount(); i++)
            {
                resourceList.Add(lvList.Items[lvList.CheckedIndices[i]].Tag);
            }

            return resourceList;
        }
        #endregion

        #region Event Handlers
        private void frmZoneSelector_Load(object sender, EventArgs e)
        {
            // Restores filters and column layout before focus goes to the ID box.
            this.GetParameters();
            txtId.Focus();
        }

        private void lvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            this.SortListView(e.Column);
        }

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

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Only txtAlias is wired to this handler, so Return reloads from the alias box only.
            if (e.KeyCode == Keys.Return)
            {
                LoadResourceList();
            }
        }

        /// <summary>
        /// Only forwards to the base handler; the designer wires the TextChanged events of both
        /// filter boxes here.
        /// </summary>
        protected override void Control_TextChanged(object sender, EventArgs e)
        {
            base.Control_TextChanged(sender, e);
        }
        #endregion
    }
}
