using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using GenWatchHelper.GwDatabase.Views.Resources;

namespace GenWatchHelper.Forms
{
    public partial class frmTalkgroupSelector : frmResourceSelectorBase
    {
        private ListViewItemComparer ColumnComparer = new ListViewItemComparer(1);


        private GwSecurity User;
        private string WacnId = string.Empty;
        private string SystemId = string.Empty;
        private ArrayList ExcludedTGs = new ArrayList();

        private GWEnumerations.RESOURCE_ModulationTypes ModulationType;
        private GWEnumerations.RESOURCE_SecurityTypes SecurityType;

        private bool ExcludeMultigroups;
        private bool ExcludeTalkgroups;
        private bool ExcludeTalkgroupsInMultigroups;
        private bool IgnoreCompatibility;

        private DataTable tblResTalkgroups;

        /// <summary>
        /// A popup to choose a Talkgroup ID
        /// </summary>
        /// <param name="user">The logged in user, security will be applied from this parameter</param>
        /// <param name="maxSelection">The maximum number of Talkgroups that the user can select, or -1 if the user can select and unlimited number of Talkgroups.</param>
        /// <param name="minSelection">The minimum number of Talkgroups that the user can select, -1 if the user is not required to select a minimum number.</param>
        /// <param name="wacnId">The WacnId of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any Sytem are okay.</param>
        /// <param name="systemId">The Id of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any System are okay.</param>
        /// <param name="modulationType">The modulation type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="securityType">The security type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="excludedTGs">A list of TalkgroupObjects that must not be shown and selectable.</param>
        public frmTalkgroupSelector(GwSecurity user,
                                    int maxSelection, int minSelection,
                                    string wacnId, string systemId,
                                    GWEnumerations.RESOURCE_ModulationTypes modulationType,
                                    GWEnumerations.RESOURCE_SecurityTypes securityType,
                                    ArrayList excludedTGs,
                                    bool excludeMultigroups, bool excludeTalkgroups,
                                    bool excludeTalkgroupsInMultigroups, DataTable RES_Talkgroups,
                                    bool ignoreCompatibility, GlobalSettings globals) : base(maxSelection, minSelection, globals)
        {
            InitializeComponent();

            SetGuiBranding();

            SetGroupTitle(excludeTalkgroups, excludeMultigroups, excludeTalkgroupsInMultigroups);

            User = user;
            WacnId = wacnId;
            SystemId = systemId;

            ModulationType = modulationType;
            SecurityType = securityType;
            this.ExcludedTGs = excludedTGs;
            this.ExcludeTalkgroups = excludeTalkgroups;
            this.ExcludeMultigroups = excludeMultigroups;
            this.ExcludeTalkgroupsInMultigroups = excludeTalkgroupsInMultigroups;
            this.IgnoreCompatibility = ignoreCompatibility;

            if (!String.IsNullOrEmpty(SystemId))
            {
                lblSystemIdValue.Text = WacnId + ":" + GWCommon.GetFormattedSystemId(SystemId, globalSettings.SystemidFormat);
            }
            else
            {
                lblSystemIdValue.Text = "Any";
            }

            tblResTalkgroups = RES_Talkgroups;

            lblSelected.Text = "Selected: 0 / " + MaxSelection;
        }

        /// <summary>
        /// A popup to choose a Talkgroup ID
        /// </summary>
        /// <param name="user">The logged in user, security will be applied from this parameter</param>
        /// <param name="maxSelection">The maximum number of Talkgroups that the user can select, or -1 if the user can select and unlimited number of Talkgroups.</param>
        /// <param name="minSelection">The minimum number of Talkgroups that the user can select, -1 if the user is not required to select a minimum number.</param>
        /// <param name="wacnId">The WacnId of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any Sytem are okay.</param>
        /// <param name="systemId">The Id of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any System are okay.</param>
        /// <param name="modulationType">The modulation type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="securityType">The security type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="excludedTGs">A list of TalkgroupObjects that must not be shown and selectable.</param>
        /// <param name="excludeMultigroups">Exclude multigroups from the list.</param>
        /// <param name="excludeTalkgroupsInMultigroups">Exclude talkgroups that are participating in a multigroup from the list.</param>
        /// <param name="gSettings">A populated instance of GlobalSettings for interfacing with GenWatchHelper components.</param>
        public frmTalkgroupSelector(GwSecurity user,
                                    int maxSelection, int minSelection,
                                    string wacnId, string systemId,
                                    GWEnumerations.RESOURCE_ModulationTypes modulationType,
                                    GWEnumerations.RESOURCE_SecurityTypes securityType,
                                    ArrayList excludedTGs,
                                    bool excludeMultigroups, bool excludeTalkgroupsInMultigroups,
                                    bool ignoreCompatibility, GlobalSettings gSettings) : this(user,
                                    maxSelection, minSelection,
                                    wacnId, systemId,
                                    modulationType, securityType,
                                    excludedTGs,
                                    excludeMultigroups, false,
                                    excludeTalkgroupsInMultigroups, null,
                                    ignoreCompatibility, gSettings)
        { }

        /// <summary>
        /// A popup to choose a Talkgroup ID
        /// </summary>
        /// <param name="user">The logged in user, security will be applied from this parameter</param>
        /// <param name="maxSelection">The maximum number of Talkgroups that the user can select, or -1 if the user can select and unlimited number of Talkgroups.</param>
        /// <param name="wacnId">The WacnId of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any Sytem are okay.</param>
        /// <param name="systemId">The Id of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any System are okay.</param>
        /// <param name="modulationType">The modulation type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="securityType">The security type of Talkgroup IDs that are selectable, or GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN if any type of Talkgroup ID is allowed to be selected.</param>
        /// <param name="excludedTGs">A list of TalkgroupObjects that must not be shown and selectable.</param>
        /// <param name="excludeMultigroups">Exclude multigroups from the list.</param>
        /// <param name="excludeTalkgroupsInMultigroups">Exclude talkgroups that are participating in a multigroup from the list.</param>
        /// <param name="gSettings">A populated instance of GlobalSettings for interfacing with GenWatchHelper components.</param>
        public frmTalkgroupSelector(GwSecurity user,
                                    int maxSelection,
                                    string wacnId, string systemId,
                                    GWEnumerations.RESOURCE_ModulationTypes modulationType,
                                    GWEnumerations.RESOURCE_SecurityTypes securityType,
                                    ArrayList excludedTGs,
                                    bool excludeMultigroups, bool excludeTalkgroupsInMultigroups,
                                    DataTable RES_Talkgroups,
                                    bool ignoreCompatibility, GlobalSettings gSettings) : this(user,
                                    maxSelection, -1,
                                    wacnId, systemId,
                                    modulationType, securityType,
                                    excludedTGs,
                                    excludeMultigroups, false,
                                    excludeTalkgroupsInMultigroups, RES_Talkgroups,
                                    ignoreCompatibility, gSettings)
        { }

        /// <summary>
        /// A popup to choose a Talkgroup ID
        /// </summary>
        /// <param name="user">The logged in user, security will be applied from this parameter</param>
        /// <param name="maxSelection">The maximum number of Talkgroups that the user can select, or -1 if the user can select and unlimited number of Talkgroups.</param>
        /// <param name="minSelection">The minimum number of Talkgroups that the user can select, -1 if the user is not required to select a minimum number.</param>
        /// <param name="wacnId">The WacnId of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any Sytem are okay.</param>
        /// <param name="systemId">The Id of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any System are okay.</param>
        /// <param name="excludedTGs">A list of TalkgroupObjects that must not be shown and selectable.</param>
        /// <param name="gSettings">A populated instance of GlobalSettings for interfacing with GenWatchHelper components.</param>
        public frmTalkgroupSelector(GwSecurity user,
                                    int maxSelection, int minSelection,
                                    string wacnId, string systemId,
                                    ArrayList excludedTGs,
                                    GlobalSettings gSettings) : this(user, maxSelection, minSelection,
                                                                     wacnId, systemId,
                                                                     GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN,
                                                                     GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN,
                                                                     excludedTGs,
                                                                     false, false,
                                                                     false, null,
                                                                     true,
                                                                     gSettings)
        { }

        /// <summary>
        /// A popup to choose a Talkgroup ID
        /// </summary>
        /// <param name="user">The logged in user, security will be applied from this parameter</param>
        /// <param name="maxSelection">The maximum number of Talkgroups that the user can select, or -1 if the user can select and unlimited number of Talkgroups.</param>
        /// <param name="minSelection">The minimum number of Talkgroups that the user can select, -1 if the user is not required to select a minimum number.</param>
        /// <param name="wacnId">The WacnId of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any Sytem are okay.</param>
        /// <param name="systemId">The Id of the system that the selected Talkgroup IDs must apply to, or an empty string if Talkgroup IDs from any System are okay.</param>
        /// <param name="excludeMultigroups">Exclude multigroups from the list.</param>
        /// <param name="excludeTalkgroups">Exclude talkgroups from the list.</param>
        /// <param name="excludedTGs">A list of TalkgroupObjects that must not be shown and selectable.</param>
        /// <param name="gSettings">A populated instance of GlobalSettings for interfacing with GenWatchHelper components.</param>
        public frmTalkgroupSelector(GwSecurity user,
                                    int maxSelection, int minSelection,
                                    string wacnId, string systemId,
                                    bool excludeMultigroups, bool excludeTalkgroups,
                                    ArrayList excludedTGs,
                                    GlobalSettings gSettings) : this(user, maxSelection, minSelection,
                                                                     wacnId, systemId,
                                                                     GWEnumerations.RESOURCE_ModulationTypes.M_UNKNOWN,
                                                                     GWEnumerations.RESOURCE_SecurityTypes.S_UNKNOWN,
                                                                     excludedTGs,
                                                                     excludeMultigroups, excludeTalkgroups,
                                                                     false, null,
                                                                     true,
                                                                     gSettings)
        { }

        protected override void SetGuiBranding()
        {
            base.SetGuiBranding();

            if (AppBranding.Instance.Is("Quaravan, ZENTATRO"))
            {
                txtCADIAlias.Visible = false;
                lblCadiAlias.Visible = false;

                colCADIAlias.Width = 0;
                colBand.Width = 0;
                colModulationType.Width = 0;
                colSecurity.Width = 0;
            }
        }

        protected override int GetSelectedCount()
        {
            if (lvList == null) { return 0; }

            return lvList.CheckedIndices.Count;
        }

        public override string GetResourceName(bool plural)
        {
            return plural ? "talkgroups" : "talkgroup";
        }

        private void SetGroupTitle(bool exTalk, bool exMulti, bool exTalkInMulti)
        {
            if (exTalk && !exMulti)
            {
                this.Text = "Select " + AppBranding.Instance.MultigroupName + "s";
            }
            else if (!exTalk && !exMulti && !exTalkInMulti)
            {
                this.Text = "Select Talkgroups/" + AppBranding.Instance.MultigroupName + "s";
            }
        }

        protected override void LoadResourceList()
        {
            this.Cursor = Cursors.WaitCursor;

            SetParameters();

            // Retrieve Resource Nodes
            DataTable dtResources = new DataTable();
            bool fillResult = FillDataTable(ref dtResources);
            if (!fillResult)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            // Populate Control Data
            lvList.BeginUpdate();
            lvList.Items.Clear();

            lblEntries.Text = "Entries: 0 ";
            lblSelected.Text = "Selected: 0 / " + MaxSelection;
            lblSelected.ForeColor = AppFormBranding.GetBrand().LabelTextColor;

            if (dtResources.Rows.Count == 0)
            {
                lvList.EndUpdate();
                this.Cursor = Cursors.Default;
                return;
            }
            
            FillResourceListView(dtResources);

            lblEntries.Text = "Entries: " + lvList.Items.Count + " ";
            this.Cursor = Cursors.Default;
        }
        private void FillResourceListView(DataTable dt)
        {
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                TalkgroupObject tgObject = new TalkgroupObject();

                tgObject.WacnId = Convert.ToString(dt.Rows[i]["WacnId"]);
                tgObject.SystemId = Convert.ToString(dt.Rows[i]["SystemId"]);
                tgObject.Uniq = Convert.ToInt32(dt.Rows[i]["Uniq"]);
                tgObject.Id = Convert.ToInt64(dt.Rows[i]["ID"]);
                tgObject.DisplayId = Convert.ToString(dt.Rows[i]["DisplayId"]);
                tgObject.Alias = Convert.ToString(dt.Rows[i]["Alias"]);
                tgObject.CADIAlias = Convert.ToString(dt.Rows[i]["CADIAlias"]);

                if (GWCommon.StringCompare(Talkgroups.GET_TALKGROUPS_ZENTATRO, globalSettings.ResourcesSql))
                {
                    tgObject.ModulationType = Convert.ToInt32(dt.Rows[i]["ModulationType"]);
                    tgObject.Band = Convert.ToInt32(dt.Rows[i]["Band"]);
                    tgObject.SecurityType = Convert.ToInt32(dt.Rows[i]["SecurityType"]);
                }

                if (tblResTalkgroups != null)
                {
                    tgObject.Location = "Unknown (Database Down)";
                    tgObject.Agency = "Unknown (Database Down)";
                }
                else
                {
                    tgObject.Location = Convert.ToString(dt.Rows[i]["Location"]);
                    tgObject.Agency = Convert.ToString(dt.Rows[i]["Agency"]);
                }



                ListViewItem item = new ListViewItem(tgObject.WacnId + ":" + GWCommon.GetFormattedSystemId(tgObject.SystemId, globalSettings.SystemidFormat));
                item.Tag = tgObject;
                item.SubItems.Add(tgObject.DisplayId);
                item.SubItems.Add(tgObject.Alias);
                item.SubItems.Add(tgObject.CADIAlias);
                if (!string.IsNullOrEmpty(tgObject.Location) && !string.IsNullOrEmpty(tgObject.Agency))
                {
                    item.SubItems.Add(tgObject.Location + " : " + tgObject.Agency);
                }
                else
                {
                    item.SubItems.Add(string.Empty);
                }
                
                if (GWCommon.StringCompare(Talkgroups.GET_TALKGROUPS_ZENTATRO, globalSettings.ResourcesSql))
                {
                    item.SubItems.Add(tgObject.GetDisplayModulationType());
                    item.SubItems.Add(tgObject.GetDisplayBand());
                    item.SubItems.Add(tgObject.GetDisplaySecurityType());
                }

                lvList.Items.Add(item);
            }

            lvList.EndUpdate();
        }
        private bool FillDataTable(ref DataTable dt)
        {
            if (tblResTalkgroups != null)
            {
                dt = tblResTalkgroups.Clone();
                DataRow[] rows = tblResTalkgroups.Select("WacnID = '" + EscapeFilterValue(WacnId) + "' AND SystemId = '" + EscapeFilterValue(SystemId) + "'");
                for (int i = 0; i < rows.Length; ++i)
                {
                    dt.ImportRow(rows[i]);
                }
            }
            else
            {
                string[] sbExcluding = BuildExcludedResourceClause();
                string  query = BuildQuery(sbExcluding);
                SqlDataReader dr = Database.ExecuteReader(query);

                if (dr == null) { return false; }

                dt.Load(dr);
                dr.Dispose();
            }

            return true;
        }
        private static string EscapeFilterValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        private string BuildQuery(string[] sbExcluding)
        {
            string query = string.Empty;
            if (!User.HasPrivilege("ViewAllGroups") &&
                !GWCommon.StringCompare("GW_Security", User.ModuleName) &&
                !GWCommon.StringCompare("GW_GEnSAC", User.ModuleName))
            {
                query = Talkgroups.BySelectorCriteria(WacnId, SystemId, User.UserName,
                                                      txtAlias.Text, txtId.Text, txtCADIAlias.Text, Convert.ToInt32(cbLocationAgency.SelectedValue),
                                                      IgnoreCompatibility, ModulationType, SecurityType,
                                                      sbExcluding,
                                                      ExcludeMultigroups, ExcludeTalkgroups, ExcludeTalkgroupsInMultigroups);

            }
            else
            {
                query = Talkgroups.BySelectorCriteriaWithViewAllGroupsPrivilege(WacnId, SystemId,
                                                                                txtAlias.Text, txtId.Text, txtCADIAlias.Text,
                                                                                Convert.ToInt32(cbLocationAgency.SelectedValue),
                                                                                IgnoreCompatibility, ModulationType, SecurityType,
                                                                                sbExcluding,
                                                                                ExcludeMultigroups, ExcludeTalkgroups, ExcludeTalkgroupsInMultigroups);
            }
            return query;
        }
        private string[] BuildExcludedResourceClause()
        {
            string[] sbExcluding = new string[ExcludedTGs.Count];
            for (int i = 0; i < ExcludedTGs.Count; ++i)
            {
                TalkgroupObject tgObject = (TalkgroupObject)ExcludedTGs[i];
                sbExcluding[i] = tgObject.WacnId + "-|-" + tgObject.SystemId + "-|-" + tgObject.Id;
            }
            return sbExcluding;
        }
        private void SortListView(int columnIndex)
        {
            ColumnComparer.CurrentColumn = columnIndex;
            lvList.ListViewItemSorter = ColumnComparer;
            lvList.Sort();
        }
        private void LoadAgencies(ref ComboBox cb)
        {
            ArrayList alAgencies = new ArrayList();
            string query = Agencies.UniqAndLocationAgencyName(User.HasPrivilege("ViewAllAgencies"), User.UserName);
            SqlDataReader dr = Database.ExecuteReader(query);

            if (dr == null) { return; }

            alAgencies.Add(new ComboBoxItemObject("0", "Any"));
            while (dr.Read())
            {
                ComboBoxItemObject agencyObject = new ComboBoxItemObject(Convert.ToString(dr["Uniq"]), Convert.ToString(dr["Name"]));

                alAgencies.Add(agencyObject);
            }
            dr.Dispose();

            cb.DisplayMember = "LongValue";
            cb.ValueMember = "ShortValue";
            cb.DataSource = alAgencies;
        }
        private void GetParameters()
        {
            string settings = GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.TGSelector);
            settings = settings.Replace("[VALUE SEPERATOR]", "\n");
            string[] values = settings.Split('\n');
            if (values.Length >= 1)
            {
                txtId.Text = values[0];
            }

            if (values.Length >= 2)
            {
                txtAlias.Text = values[1];
            }

            if (values.Length >= 3)
            {
                txtCADIAlias.Text = values[2];
            }

            if (values.Length >= 4)
            {
                for (int i = 0; i < cbLocationAgency.Items.Count; ++i)
                {
                    if (GWCommon.StringCompare(cbLocationAgency.Items[i].ToString(), values[3])) { cbLocationAgency.SelectedIndex = i; }
                }
            }

            if (!String.IsNullOrEmpty(SystemId))
            {
                lvList.Columns[0].Text = string.Empty;
                lvList.Columns[0].Width = 25;
            }
            else
            {
                lvList.Columns[0].Text = "System ID";
                lvList.Columns[0].Width = 100;
            }
        }
        private void SetParameters()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(txtId.Text);
            sb.Append("[VALUE SEPERATOR]");
            
            sb.Append(txtAlias.Text);
            sb.Append("[VALUE SEPERATOR]");

            sb.Append(txtCADIAlias.Text);
            sb.Append("[VALUE SEPERATOR]");

            sb.Append(cbLocationAgency.SelectedItem);

            GenWatchSettings.SetSetting(GenWatchSettings.GenWatchSetting.TGSelector, sb.ToString());
        }

        protected override void ToggleAllListItemsCheckedState(bool checkedState)
        {
            for (int i = 0; i < lvList.Items.Count; ++i)
            {
                lvList.Items[i].Checked = checkedState;

                if (checkedState && MaxSelection >= 0 && GetSelectedCount() >= MaxSelection)
                {
                    i = lvList.Items.Count;
                }
            }
        }
        protected override ArrayList GetSelectedItems()
        {
            ArrayList selectedNodes = new ArrayList();

            for (int i = 0; i < GetSelectedCount(); ++i)
            {
                selectedNodes.Add(lvList.Items[lvList.CheckedIndices[i]].Tag);
            }

            return selectedNodes;
        }

        private void frmUnitIDSelector_Load(object sender, EventArgs e)
        {
            LoadAgencies(ref cbLocationAgency);
            GetParameters();
            txtId.Focus();
        }
        private void lvList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortListView(e.Column);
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
            if (e.KeyCode == Keys.Return) { LoadResourceList(); }
        }
        protected override void Control_TextChanged(object sender, EventArgs e)
        {
            base.Control_TextChanged(sender, e);
        }
    }
}
