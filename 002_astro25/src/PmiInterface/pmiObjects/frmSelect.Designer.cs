using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using pmi.xsd;

namespace PmiInterface.pmiObjects
{
    public class frmSelect : Form
    {
        #region Global vars
        public object _value = null;
        
        bool _select;

        PmiIdentifiers _IdentifierType;
        object _currentVal = null;
        List<object> _AvailableList = null;
        NameValueCollection ColumnNames = null;
        NameValueCollection IgnoreColumnNames = null;
        int MaxToIncluded = -1;
        bool skipCreatingColumns = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblIncluded;
        private System.Windows.Forms.DataGridView dgSelect;
        private System.Windows.Forms.DataGridView dgIncluded;
        private System.Windows.Forms.Label lblAvailable;
        private System.Windows.Forms.Button btnUnSelectAll1;
        private System.Windows.Forms.Button btnSelectAll1;
        private System.Windows.Forms.Button btnUnselectAll2;
        private System.Windows.Forms.Button btnSelectAll2;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlTopBottom;
        private System.Windows.Forms.Panel pnlMiddle;
        private System.Windows.Forms.Panel pnlMiddleBottom;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Splitter splitter1;
        #endregion

        #region Constructor
        public frmSelect()
        {
            InitializeComponent();
        }
        #endregion

        #region Form_Layout
        public void Init(PmiIdentifiers identifierType, object availableList, object currentVal, bool select = true)
        {
            _IdentifierType = identifierType;
            _currentVal = currentVal;
            _select = select;
            _AvailableList = (_IdentifierType == PmiIdentifiers.FrequencyIdentifier) ? GetFrequencies(availableList as List<object>) : availableList as List<object>;
                        
            this.Text = "Select " + GetFriendlyName();

            if (_select)
            {
                pnlMiddle.Visible = false;
                btnAdd.Visible = false;
                btnRemove.Visible = false;

                lblAvailable.Visible = false;
                lblIncluded.Visible = false;

                btnSelectAll1.Visible = false;
                btnUnSelectAll1.Visible = false;

                btnSelectAll2.Visible = false;
                btnUnselectAll2.Visible = false;
            }
            else
                this.Text = this.Text + " List";
        }

        private List<object> GetFrequencies(List<object> availableList)
        {
            if (availableList != null && availableList.Count > 0)
            {
                List<object> newAvailableList = new List<object>();
                ConventionalSiteIdentifier cSIdentifier = null;
                int channelId;
                string channelAlias;
                List<FrequencyType> frequens = null;
                foreach (object obj in availableList)
                {
                    cSIdentifier = null;
                    channelId = -1;
                    channelAlias = string.Empty;
                    frequens = null;
                    if (obj is AnalogConventionalChannel)
                    {
                        AnalogConventionalChannel ch = (obj as AnalogConventionalChannel);
                        cSIdentifier = ch.ConventionalsiteIdentifier;
                        channelId = ch.ChannelId;
                        channelAlias = ch.Conventionalchannel.ChannelAlias;
                        frequens = ch.AnalogfrequencyList;
                    }
                    else if (obj is AcimConventionalChannel)
                    {
                        AcimConventionalChannel ch = obj as AcimConventionalChannel;
                        cSIdentifier = ch.ConventionalsiteIdentifier;
                        channelId = ch.ChannelId;
                        channelAlias = ch.Conventionalchannel.ChannelAlias;
                        frequens = ch.FrequencyList;
                    }
                    else if (obj is Mdc1200ConventionalChannel)
                    {
                        Mdc1200ConventionalChannel ch = obj as Mdc1200ConventionalChannel;
                        cSIdentifier = ch.ConventionalsiteIdentifier;
                        channelId = ch.ChannelId;
                        channelAlias = ch.Conventionalchannel.ChannelAlias;
                        frequens = ch.MdcfrequencyList;
                    }
                    else if (obj is MixedModeConventionalChannel)
                    {
                        MixedModeConventionalChannel ch = obj as MixedModeConventionalChannel;
                        cSIdentifier = ch.ConventionalsiteIdentifier;
                        channelId = ch.ChannelId;
                        channelAlias = ch.Conventionalchannel.ChannelAlias;
                        frequens = ch.MmfrequencyList;
                    }
                    else if (obj is DigitalConventionalChannel)
                    {
                        DigitalConventionalChannel ch = obj as DigitalConventionalChannel;
                        cSIdentifier = ch.ConventionalsiteIdentifier;
                        channelId = ch.ChannelId;
                        channelAlias = ch.Conventionalchannel.ChannelAlias;
                        frequens = ch.DigitalfrequencyList;
                    }

                    if (frequens != null && frequens.Count > 0)
                    {
                        GenerateFrequecies(newAvailableList, frequens, cSIdentifier, channelId, channelAlias);
                    }
                }

                return newAvailableList;
            }
            else
                return availableList;
        }

        private void GenerateFrequecies(List<object> aList, List<FrequencyType> fTList, ConventionalSiteIdentifier cSIdentifier, int channelId, string channelAlias)
        {
            foreach (FrequencyType item in fTList)
            {
                FrequencyIdentifier newFI;
                newFI = new FrequencyIdentifier();
                newFI.FrequencyId = item.FrequencyId;
                newFI.FrequencyAlias = item.FrequencyAlias;
                newFI.ChannelId = channelId;
                newFI.ChannelAlias = channelAlias;
                newFI.ConventionalSiteId = cSIdentifier.ConventionalSiteId;
                newFI.SiteAlias = cSIdentifier.SiteAlias;
                newFI.ZoneId = cSIdentifier.ZoneId;
                newFI.ZoneAlias = cSIdentifier.ZoneAlias;

                aList.Add(newFI);
            }
        }

        private string GetFriendlyName()
        {
            string sName = string.Empty;
            switch (_IdentifierType)
            {
                case PmiIdentifiers.SecurityGroupIdentifier:
                    sName = "Security Group";
                    break;
                case PmiIdentifiers.CommonReferenceKeyIdentifier:
                    sName = "Common Key Reference";
                    break;
                case PmiIdentifiers.ConventionalChannelGroupIdentifier:
                    sName = "Conventional Channel Group";
                    break;
                case PmiIdentifiers.ConventionalChannelTalkgroupIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.ConventionalSiteIdentifier:
                    sName = "Conventional Site";
                    break;
                case PmiIdentifiers.PagingFormatIdentifier:
                    sName = "Paging Format";
                    break;
                case PmiIdentifiers.ConventionalChannelIdentifier:
                    sName = "Conventional Channel";
                    break;
                case PmiIdentifiers.ConsoleGroupCapabilityProfileIdentifier:
                    sName = "Console TG/MG Capabilities Profile";
                    break;
                case PmiIdentifiers.GroupCapabilityProfileIdentifier:
                    sName = "TG/MG Capabilities Profile";
                    break;
                case PmiIdentifiers.GroupSiteAccessProfileIdentifier:
                    sName = "TG/MG Site Access Profile";
                    break;
                case PmiIdentifiers.MultiGroupIdentifier:
                    sName = "Multigroup";
                    break;
                case PmiIdentifiers.AuxIoIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.ToneTableIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.AccessPointNameIdentifier:
                    sName = "Access Point Name";
                    break;
                case PmiIdentifiers.ZoneIdentifier:
                    sName = "Zone";
                    break;
                case PmiIdentifiers.DigitalConventionalChannelIdentifier:
                    sName = "Conventional Channel";
                    break;
                case PmiIdentifiers.ConsoleUserCapabilityProfileIdentifier:
                    sName = "Console User Capabilities Profile";
                    break;
                case PmiIdentifiers.ConsoleAlertToneIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.ConsolePlatformIdentifier:
                    sName = "Console Platform";
                    break;
                case PmiIdentifiers.C_SubLocationIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.ConsoleSiteIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.RemoteSiteIdentifier:
                    sName = "Remote Site";
                    break;
                case PmiIdentifiers.RfTrunkingSiteIdentifier:
                    sName = "RF Site";
                    break;
                case PmiIdentifiers.KeyManagementFacilityIdentifier:
                    sName = "Key Management Facility";
                    break;
                case PmiIdentifiers.MessageSetIdentifier:
                    sName = "Message Set";
                    break;
                case PmiIdentifiers.StatusSetIdentifier:
                    sName = "Status Set";
                    break;
                case PmiIdentifiers.IndividualSiteAccessProfileIdentifier:
                    sName = "Radio Site Access Profile";
                    break;
                case PmiIdentifiers.InterconnectUserProfileIdentifier:
                    sName = "Radio Interconnect Profile";
                    break;
                case PmiIdentifiers.RadioUserCapabilityProfileIdentifier:
                    sName = "Radio Capabilities Profile";
                    break;
                case PmiIdentifiers.ForeignGroupCapabilityProfileIdentifier:
                    sName = "Foreign Group Capabilities Profile";
                    break;
                case PmiIdentifiers.ForeignGroupSiteAccessProfileIdentifier:
                    sName = "Foreign Group Site Access Profile";
                    break;
                case PmiIdentifiers.ForeignSystemIdentifier:
                    sName = "Foreign System";
                    break;
                case PmiIdentifiers.UserGroupIdentifier:
                    sName = "User Group";
                    break;
                case PmiIdentifiers.ConsoleUserIdentifier:
                    sName = "Console User";
                    break;
                case PmiIdentifiers.InterconnectSubsystemIdentifier:
                    sName = "Interconnect Subsystem";
                    break;
                case PmiIdentifiers.DataSteeringProfileIdentifier:
                    sName = "Data Steering Profile";
                    break;
                case PmiIdentifiers.TalkgroupIdentifier:
                    sName = "Talkgroup";
                    break;
                case PmiIdentifiers.ConsolePrivateCallResourceIdentifier:
                    sName = string.Empty;
                    break;
                case PmiIdentifiers.FrequencyIdentifier:
                    sName = "Conventional Channel Frequency";
                    break;
                case PmiIdentifiers.GroupIdentifier:
                    sName = "Group";
                    break;
                case PmiIdentifiers.PageIdentifier:
                    sName = "Page";
                    break;
                case PmiIdentifiers.PagingToneGroupIdentifier:
                    sName = "Paging Tone Group";
                    break;
                case PmiIdentifiers.DataAgencyGroupIdentifier:
                    sName = "Data Agency Group";
                    break;
                default:
                    break;
            }

            return sName;
        }

        private void frmSelect_Load(object sender, EventArgs e)
        {
            Initialize();
        }
        #endregion

        #region Module: Grids - Common
        private void Initialize()
        {
            if (_AvailableList != null && _AvailableList.Count > 0)
            {
                CreateColumns(_AvailableList[0]);
                FillGrid();
            }
            else
                btnSelect.Enabled = false;

            if (!_select)
            {
                MaxToIncluded = (_IdentifierType == PmiIdentifiers.TalkgroupIdentifier) ? 255 : (_IdentifierType == PmiIdentifiers.MultiGroupIdentifier || _IdentifierType == PmiIdentifiers.DataSteeringProfileIdentifier) ? 16 : -1;
                FillIncludedList();

                btnAdd.Enabled = (dgSelect.Rows.Count > 0);
                btnRemove.Enabled = (dgIncluded.Rows.Count > 0);
            }
        }

        private void CreateColumns(object value)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(value.GetType());

            DataGridViewCheckBoxColumn cBoxCol = new DataGridViewCheckBoxColumn();
            cBoxCol.Name = "cBoxColumn";
            cBoxCol.HeaderText = string.Empty;
            cBoxCol.Visible = true;
            cBoxCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            cBoxCol.Frozen = true;
            cBoxCol.ReadOnly = false;
            dgSelect.Columns.Add(cBoxCol);

            CreateIDandAliasColumn(props);

            if (!skipCreatingColumns)
            {
                foreach (PropertyDescriptor prop in props)
                {
                    CreateColumn(prop);
                }
            }
            else
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "IdentifierName";
                col.HeaderText = "Identifier Name";
                col.Visible = true;
                col.ReadOnly = true;
                dgSelect.Columns.Add(col);
            }
        }

        private void CreateIDandAliasColumn(PropertyDescriptorCollection props)
        {
            ColumnNames = new NameValueCollection();
            IgnoreColumnNames = new NameValueCollection(); // Attributes to be ignored
            string sParentName = string.Empty;

            switch (_IdentifierType)
            {
                case PmiIdentifiers.SecurityGroupIdentifier:
                    ColumnNames.Add("0", "SecurityGroupName");
                    break;
                case PmiIdentifiers.CommonReferenceKeyIdentifier:
                    ColumnNames.Add("0", "CkrIndex");
                    ColumnNames.Add("1", "CkrAlias");
                    break;
                case PmiIdentifiers.ConventionalChannelGroupIdentifier:
                    ColumnNames.Add("0", "ConventionalChannelGroupId");
                    ColumnNames.Add("1", "ConventionalChannelGroupAlias");
                    break;
                case PmiIdentifiers.ConventionalSiteIdentifier:
                    ColumnNames.Add("0", "ConventionalSiteId");
                    ColumnNames.Add("1", "SiteAlias");
                    ColumnNames.Add("2", "ZoneID");
                    ColumnNames.Add("3", "ZoneAlias");
                    break;
                case PmiIdentifiers.PagingFormatIdentifier:
                    ColumnNames.Add("0", "PagingFormatId");
                    ColumnNames.Add("1", "PagingFormatAlias");
                    break;
                case PmiIdentifiers.ConventionalChannelIdentifier:
                case PmiIdentifiers.DigitalConventionalChannelIdentifier:
                    sParentName = "Conventionalchannel";
                    ColumnNames.Add("0", "ChannelId");
                    ColumnNames.Add("1", "ChannelAlias");
                    ColumnNames.Add("2", "ConventionalSiteId");
                    ColumnNames.Add("3", "SiteAlias");
                    ColumnNames.Add("4", "ZoneId");
                    ColumnNames.Add("5", "ZoneAlias");
                    IgnoreColumnNames.Add("0", "ConventionalsiteIdentifier");
                    string orfSiteIgnoreCol = ColumnNames["0"];
                    if (!string.IsNullOrEmpty(orfSiteIgnoreCol))
                    {
                        PropertyDescriptor onlyProp = props[orfSiteIgnoreCol];
                        if (onlyProp != null)
                            CreateColumn(onlyProp);
                    }

                    skipCreatingColumns = true;
                    break;
                case PmiIdentifiers.ConsoleGroupCapabilityProfileIdentifier:
                    ColumnNames.Add("0", "ProfileId");
                    ColumnNames.Add("1", "ProfileAlias");
                    break;
                case PmiIdentifiers.GroupCapabilityProfileIdentifier:
                    ColumnNames.Add("0", "ProfileId");
                    ColumnNames.Add("1", "Alias");
                    break;
                case PmiIdentifiers.GroupSiteAccessProfileIdentifier:
                    ColumnNames.Add("0", "SiteAccessProfileId");
                    ColumnNames.Add("1", "SiteAccessProfileAlias");
                    break;
                case PmiIdentifiers.MultiGroupIdentifier:
                    sParentName = "Group";
                    ColumnNames.Add("0", "GroupId");
                    ColumnNames.Add("1", "GroupAlias");
                    break;
                case PmiIdentifiers.AccessPointNameIdentifier:
                    ColumnNames.Add("0", "ApnNetworkId");
                    break;
                case PmiIdentifiers.ZoneIdentifier:
                    ColumnNames.Add("0", "ZoneId");
                    ColumnNames.Add("1", "ZoneAlias");
                    break;
                case PmiIdentifiers.ConsoleUserCapabilityProfileIdentifier:
                    ColumnNames.Add("0", "ProfileId");
                    ColumnNames.Add("1", "ProfileAlias");
                    break;
                case PmiIdentifiers.ConsolePlatformIdentifier:
                    sParentName = "Consoleplatform";
                    ColumnNames.Add("0", "PlatformId");
                    ColumnNames.Add("1", "Alias");
                    skipCreatingColumns = true; // Causes data issues in UI, ignore extra columns
                    break;
                case PmiIdentifiers.RemoteSiteIdentifier:
                    ColumnNames.Add("0", "RsiteId");
                    ColumnNames.Add("1", "RsiteAlias");
                    break;
                case PmiIdentifiers.RfTrunkingSiteIdentifier:
                    ColumnNames.Add("0", "SiteId");
                    ColumnNames.Add("1", "SiteAlias");
                    ColumnNames.Add("2", "ZoneId");
                    ColumnNames.Add("3", "ZoneAlias");
                    IgnoreColumnNames.Add("0", "ZoneIdentifier");
                    break;
                case PmiIdentifiers.KeyManagementFacilityIdentifier:
                    ColumnNames.Add("0", "KmfId");
                    break;
                case PmiIdentifiers.MessageSetIdentifier:
                    ColumnNames.Add("0", "MessageSetId");
                    ColumnNames.Add("1", "Alias");
                    break;
                case PmiIdentifiers.StatusSetIdentifier:
                    ColumnNames.Add("0", "StatusSetId");
                    ColumnNames.Add("1", "Alias");
                    break;
                case PmiIdentifiers.IndividualSiteAccessProfileIdentifier:
                    ColumnNames.Add("0", "SiteAccessProfileId");
                    ColumnNames.Add("1", "SiteAccessProfileAlias");
                    break;
                case PmiIdentifiers.InterconnectUserProfileIdentifier:
                    ColumnNames.Add("0", "ProfileId");
                    ColumnNames.Add("1", "ProfileAlias");
                    break;
                case PmiIdentifiers.RadioUserCapabilityProfileIdentifier:
                    ColumnNames.Add("0", "CapabilityProfileId");
                    ColumnNames.Add("1", "Alias");
                    break;
                case PmiIdentifiers.ForeignGroupCapabilityProfileIdentifier:
                    ColumnNames.Add("0", "ForGrpCapProfileId");
                    ColumnNames.Add("1", "ForeignGroupCapAlias");
                    break;
                case PmiIdentifiers.ForeignGroupSiteAccessProfileIdentifier:
                    ColumnNames.Add("0", "ForGrpSitAccProfId");
                    ColumnNames.Add("1", "ForGrpSiteAccProfAlias");
                    break;
                case PmiIdentifiers.ForeignSystemIdentifier:
                    ColumnNames.Add("0", "ForeignSystemId");
                    ColumnNames.Add("1", "ForeignSystemAlias");
                    ColumnNames.Add("2", "ForeignWacnId");
                    break;
                case PmiIdentifiers.UserGroupIdentifier:
                    ColumnNames.Add("0", "UserGroupId");
                    ColumnNames.Add("1", "UserGroupAlias");
                    break;
                case PmiIdentifiers.ConsoleUserIdentifier:
                    ColumnNames.Add("0", "DomainName");
                    ColumnNames.Add("1", "UserLoginName");
                    break;
                case PmiIdentifiers.InterconnectSubsystemIdentifier:
                    sParentName = "ZoneIdentifier";
                    ColumnNames.Add("0", "InterconnectSubsystemAlias");
                    ColumnNames.Add("1", "ZoneId");
                    ColumnNames.Add("2", "ZoneAlias");
                    IgnoreColumnNames.Add("0", "ZoneIdentifier");
                    string orfSubsIgnoreCol = ColumnNames["0"];
                    if (!string.IsNullOrEmpty(orfSubsIgnoreCol))
                    {
                        PropertyDescriptor onlyProp = props[orfSubsIgnoreCol];
                        if (onlyProp != null)
                            CreateColumn(onlyProp);
                    }
                    break;
                case PmiIdentifiers.DataSteeringProfileIdentifier:
                    ColumnNames.Add("0", "SteeringProfileId");
                    ColumnNames.Add("1", "SteeringProfileAlias");
                    break;
                case PmiIdentifiers.TalkgroupIdentifier:
                    sParentName = "Group";
                    ColumnNames.Add("0", "GroupId");
                    ColumnNames.Add("1", "GroupAlias");
                    break;
                case PmiIdentifiers.FrequencyIdentifier:
                    ColumnNames.Add("0", "FrequencyId");
                    ColumnNames.Add("1", "FrequencyAlias");
                    ColumnNames.Add("2", "ChannelId");
                    ColumnNames.Add("3", "ChannelAlias");
                    ColumnNames.Add("4", "ConventionalSiteId");
                    ColumnNames.Add("5", "SiteAlias");
                    ColumnNames.Add("6", "ZoneId");
                    ColumnNames.Add("7", "ZoneAlias");
                    break;
                case PmiIdentifiers.GroupIdentifier:
                    ColumnNames.Add("0", "GroupId");
                    ColumnNames.Add("1", "GroupAlias");
                    break;
                case PmiIdentifiers.PageIdentifier:
                    ColumnNames.Add("0", "PageId");
                    ColumnNames.Add("1", "PageAlias");
                    break;
                case PmiIdentifiers.PagingToneGroupIdentifier:
                    ColumnNames.Add("0", "ToneGroupId");
                    ColumnNames.Add("1", "ToneGroupAlias");
                    break;
                case PmiIdentifiers.DataAgencyGroupIdentifier:
                    ColumnNames.Add("0", "DataAgencyGroupId");
                    ColumnNames.Add("1", "Alias");
                    break;
                default:
                    break;
            }

            PropertyDescriptorCollection propsCollect = props;
            if (!string.IsNullOrEmpty(sParentName))
            {
                propsCollect = props[sParentName].GetChildProperties();
            }
            foreach (string key in ColumnNames.Keys)
            {
                string colName = ColumnNames[key];
                if (!string.IsNullOrEmpty(colName))
                {
                    PropertyDescriptor onlyProp = propsCollect[colName];
                    if (onlyProp != null)
                        CreateColumn(onlyProp);
                }
            }

            #region Add Attributes to be Ignored
            foreach (string keyName in IgnoreColumnNames.Keys)
            {
                propsCollect = props[IgnoreColumnNames[keyName]].GetChildProperties();
                foreach (string key in ColumnNames.Keys)
                {
                    string colName = ColumnNames[key];
                    if (!string.IsNullOrEmpty(colName))
                    {
                        PropertyDescriptor onlyProp = propsCollect[colName];
                        if (onlyProp != null)
                            CreateColumn(onlyProp);
                    }
                }
            }
            #endregion
        }

        private void CreateColumn(PropertyDescriptor propDescript)
        {
            if (propDescript.PropertyType.GetInterface("ICollection", true) == null)
            {
                DisplayNameAttribute attrDispName = propDescript.Attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;

                string colName = propDescript.Name;
                string dispName = colName;
                if (attrDispName != null)
                    dispName = attrDispName.DisplayName;
                if (string.IsNullOrEmpty(dispName))
                    dispName = propDescript.Name;

                if (dgSelect.Columns[colName] != null)
                    return;
                if (!propDescript.PropertyType.IsEnum && propDescript.PropertyType.Name.ToUpper().EndsWith("TYPE"))
                    return;
                foreach (String val in IgnoreColumnNames.Keys) // Attributes to be ignored
                {
                    if (IgnoreColumnNames[val].ToUpper() == colName.ToUpper())
                        return;
                }

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = colName;
                col.HeaderText = dispName;
                col.Visible = propDescript.IsBrowsable;
                col.ReadOnly = true;
                dgSelect.Columns.Add(col);
            }
        }

        private void FillGrid()
        {
            dgSelect.Rows.Add(_AvailableList.Count);

            for (int i = 0; i < _AvailableList.Count; i++)
            {
                dgSelect[0, i].Value = false;
                object _value = _AvailableList[i];

                if (skipCreatingColumns && dgSelect.Columns["IdentifierName"] != null)
                {
                    if (_value != null)
                    {
                        string[] nameSplit = _value.ToString().Split('.');
                        string _name = nameSplit[nameSplit.Length - 1];
                        dgSelect["IdentifierName", i].Value = (_name != null) ? _name : string.Empty;
                    }
                }

                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(_value.GetType());
                foreach (PropertyDescriptor propDescript in props)
                {
                    if (propDescript.PropertyType.GetInterface("ICollection", true) == null)
                    {
                        string colName = propDescript.Name;
                        object _val = propDescript.GetValue(_value);
                        bool ignoreCol = false;

                        #region Handles attribute to be ignored
                        foreach (String val in IgnoreColumnNames.Keys)
                        {
                            if (IgnoreColumnNames[val].ToUpper() == colName.ToUpper())
                            {
                                for (int v = 1; v < ColumnNames.Count; v++)
                                {
                                    if (ColumnNames[v] != null)
                                        SetGridCellValue(propDescript, _val, i, ColumnNames[v], "");
                                }

                                ignoreCol = true;
                            }
                        }
                        #endregion

                        if (!ignoreCol)
                        {
                            // Identifiers
                            if (_val is IdentifierObject)
                            {
                                SetGridCellValue(propDescript, _val, i, "_IdentifierAlias", colName);
                            }
                            // Site Types, Group Types, Platform Types
                            else if (!propDescript.PropertyType.IsEnum && propDescript.PropertyType.Name.ToUpper().EndsWith("TYPE"))
                            {
                                if (_val is ConventionalChannelType || _val is GroupType || _val is ConsolePlatformType)
                                {
                                    SetGridCellValue(propDescript, _val, i, ColumnNames[0], "");
                                    if (ColumnNames[1] != null)
                                        SetGridCellValue(propDescript, _val, i, ColumnNames[1], "");
                                }
                            }
                            // Remaining Attributes
                            else if (dgSelect.Columns[colName] != null)
                            {
                                dgSelect[colName, i].Value = (_val != null) ? _val.ToString() : string.Empty;
                            }
                        }
                    }
                }
            }
        }

        void SetGridCellValue(PropertyDescriptor propDescript, object _val, int rowIndex, string propName, string ColName = "")
        {
            if (string.IsNullOrEmpty(ColName))
                ColName = propName;

            PropertyDescriptorCollection typeProps = propDescript.GetChildProperties();
            PropertyDescriptor aliasProp = typeProps[propName];
            if (aliasProp != null)
            {
                _val = aliasProp.GetValue(_val);

                if (dgSelect.Columns[ColName] != null)
                    dgSelect[ColName, rowIndex].Value = (_val != null) ? _val.ToString() : string.Empty;
            }
        }

        private void FillIncludedList()
        {
            if (dgSelect.Columns.Count > 0)
            {
                foreach (DataGridViewColumn col in dgSelect.Columns)
                {
                    if (col is DataGridViewCheckBoxColumn)
                    {
                        DataGridViewCheckBoxColumn cBoxCol = new DataGridViewCheckBoxColumn();
                        cBoxCol.Name = col.Name;
                        cBoxCol.HeaderText = col.HeaderText;
                        cBoxCol.Visible = col.Visible;
                        cBoxCol.AutoSizeMode = col.AutoSizeMode;
                        cBoxCol.Frozen = col.Frozen;
                        cBoxCol.ReadOnly = col.ReadOnly;
                        dgIncluded.Columns.Add(cBoxCol);
                    }
                    else
                    {
                        DataGridViewTextBoxColumn tBoxCol = new DataGridViewTextBoxColumn();
                        tBoxCol.Name = col.Name;
                        tBoxCol.HeaderText = col.HeaderText;
                        tBoxCol.Visible = col.Visible;
                        tBoxCol.ReadOnly = col.ReadOnly;
                        dgIncluded.Columns.Add(tBoxCol);
                    }
                }

                IList _identifiersList = _currentVal as IList;
                if (_identifiersList != null && _identifiersList.Count > 0)
                {
                    List<DataGridViewRow> rowToRemove = new List<DataGridViewRow>();
                    for (int c = 0; c < _identifiersList.Count; c++)
                    {
                        var result = IdentifierExists(_identifiersList[c]);
                        if (result.Item1)
                        {
                            AddRow(result.Item2, dgIncluded);
                            rowToRemove.Add(result.Item2);
                        }
                    }

                    if (rowToRemove.Count > 0)
                        RemoveFromGrid(rowToRemove, dgSelect);
                }
            }
        }

        private Tuple<bool, DataGridViewRow> IdentifierExists(object o)
        {
            foreach (DataGridViewRow row in dgSelect.Rows)
            {
                switch (_IdentifierType)
                {
                    case PmiIdentifiers.MultiGroupIdentifier:
                    case PmiIdentifiers.TalkgroupIdentifier:
                        MaxToIncluded = (_IdentifierType == PmiIdentifiers.TalkgroupIdentifier) ? 255 : 16;
                        if ((o as GroupIdentifier).GroupId == Convert.ToInt32(row.Cells[ColumnNames[0]].Value))
                        {
                            return new Tuple<bool, DataGridViewRow>(true, row);
                        }
                        break;
                    case PmiIdentifiers.RfTrunkingSiteIdentifier:
                        MaxToIncluded = -1;
                        RfTrunkingSiteIdentifier _item = o as RfTrunkingSiteIdentifier;
                        if ((_item.SiteId == Convert.ToInt32(row.Cells[ColumnNames[0]].Value)) && (_item.ZoneId == Convert.ToInt32(row.Cells[ColumnNames[2]].Value)))
                        {
                            return new Tuple<bool, DataGridViewRow>(true, row);
                        }
                        break;
                    case PmiIdentifiers.DataSteeringProfileIdentifier:
                        MaxToIncluded = 16;
                        if ((o as DataSteeringProfileIdentifier).SteeringProfileId == Convert.ToInt32(row.Cells[ColumnNames[0]].Value))
                        {
                            return new Tuple<bool, DataGridViewRow>(true, row);
                        }
                        break;
                    default:
                        break;
                }
            }

            return new Tuple<bool, DataGridViewRow>(false, null);
        }
        #endregion

        #region Module: Grids - Interactions
        private void AddRow(DataGridViewRow sourceRow, DataGridView targetGrid)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(targetGrid);

            foreach (DataGridViewCell cell in sourceRow.Cells)
            {
                if (cell.Value != null)
                {
                    if (cell is DataGridViewCheckBoxCell)
                        row.Cells[cell.ColumnIndex].Value = false;
                    else
                        row.Cells[cell.ColumnIndex].Value = cell.Value.ToString();
                }
            }

            targetGrid.Rows.Add(row);
        }

        private void RemoveFromGrid(List<DataGridViewRow> RowsToRemove, DataGridView targetGrid)
        {
            foreach (DataGridViewRow row in RowsToRemove)
            {
                targetGrid.Rows.Remove(row);
            }
        }

        private IdentifierObject CreateIdentifier(DataGridViewCellCollection dgvCells)
        {
            switch (_IdentifierType)
            {
                case PmiIdentifiers.SecurityGroupIdentifier:
                    return CreateIdentifier(new SecurityGroupIdentifier(), dgvCells);
                case PmiIdentifiers.CommonReferenceKeyIdentifier:
                    return CreateIdentifier(new CommonReferenceKeyIdentifier(), dgvCells);
                case PmiIdentifiers.ConventionalChannelGroupIdentifier:
                    return CreateIdentifier(new ConventionalChannelGroupIdentifier(), dgvCells);
                case PmiIdentifiers.ConventionalChannelTalkgroupIdentifier:
                    return CreateIdentifier(new ConventionalChannelTalkgroupIdentifier(), dgvCells);
                case PmiIdentifiers.ConventionalSiteIdentifier:
                    return CreateIdentifier(new ConventionalSiteIdentifier(), dgvCells);
                case PmiIdentifiers.PagingFormatIdentifier:
                    return CreateIdentifier(new PagingFormatIdentifier(), dgvCells);
                case PmiIdentifiers.ConventionalChannelIdentifier:
                    return CreateIdentifier(new ConventionalChannelIdentifier(), dgvCells);
                case PmiIdentifiers.ConsoleGroupCapabilityProfileIdentifier:
                    return CreateIdentifier(new ConsoleGroupCapabilityProfileIdentifier(), dgvCells);
                case PmiIdentifiers.GroupCapabilityProfileIdentifier:
                    return CreateIdentifier(new GroupCapabilityProfileIdentifier(), dgvCells);
                case PmiIdentifiers.GroupSiteAccessProfileIdentifier:
                    return CreateIdentifier(new GroupSiteAccessProfileIdentifier(), dgvCells);
                case PmiIdentifiers.MultiGroupIdentifier:
                    return CreateIdentifier(new MultiGroupIdentifier() as GroupIdentifier, dgvCells);
                case PmiIdentifiers.AuxIoIdentifier:
                    return CreateIdentifier(new AuxIoIdentifier(), dgvCells);
                case PmiIdentifiers.ToneTableIdentifier:
                    return CreateIdentifier(new ToneTableIdentifier(), dgvCells);
                case PmiIdentifiers.AccessPointNameIdentifier:
                    return CreateIdentifier(new AccessPointNameIdentifier(), dgvCells);
                case PmiIdentifiers.ZoneIdentifier:
                    return CreateIdentifier(new ZoneIdentifier(), dgvCells);
                case PmiIdentifiers.DigitalConventionalChannelIdentifier:
                    return CreateIdentifier(new DigitalConventionalChannelIdentifier() as ConventionalChannelIdentifier, dgvCells);
                case PmiIdentifiers.ConsoleUserCapabilityProfileIdentifier:
                    return CreateIdentifier(new ConsoleUserCapabilityProfileIdentifier(), dgvCells);
                case PmiIdentifiers.ConsoleAlertToneIdentifier:
                    return CreateIdentifier(new ConsoleAlertToneIdentifier(), dgvCells);
                case PmiIdentifiers.ConsolePlatformIdentifier:
                    return CreateIdentifier(new ConsolePlatformIdentifier(), dgvCells);
                case PmiIdentifiers.C_SubLocationIdentifier:
                    return CreateIdentifier(new C_SubLocationIdentifier(), dgvCells);
                case PmiIdentifiers.ConsoleSiteIdentifier:
                    return CreateIdentifier(new ConsoleSiteIdentifier(), dgvCells);
                case PmiIdentifiers.RemoteSiteIdentifier:
                    return CreateIdentifier(new RemoteSiteIdentifier(), dgvCells);
                case PmiIdentifiers.RfTrunkingSiteIdentifier:
                    return CreateIdentifier(new RfTrunkingSiteIdentifier(), dgvCells);
                case PmiIdentifiers.KeyManagementFacilityIdentifier:
                    return CreateIdentifier(new KeyManagementFacilityIdentifier(), dgvCells);
                case PmiIdentifiers.MessageSetIdentifier:
                    return CreateIdentifier(new MessageSetIdentifier(), dgvCells);
                case PmiIdentifiers.StatusSetIdentifier:
                    return CreateIdentifier(new StatusSetIdentifier(), dgvCells);
                case PmiIdentifiers.IndividualSiteAccessProfileIdentifier:
                    return CreateIdentifier(new IndividualSiteAccessProfileIdentifier(), dgvCells);
                case PmiIdentifiers.InterconnectUserProfileIdentifier:
                    return CreateIdentifier(new InterconnectUserProfileIdentifier(), dgvCells);
                case PmiIdentifiers.RadioUserCapabilityProfileIdentifier:
                    return CreateIdentifier(new RadioUserCapabilityProfileIdentifier(), dgvCells);
                case PmiIdentifiers.ForeignGroupCapabilityProfileIdentifier:
                    return CreateIdentifier(new ForeignGroupCapabilityProfileIdentifier(), dgvCells);
                case PmiIdentifiers.ForeignGroupSiteAccessProfileIdentifier:
                    return CreateIdentifier(new ForeignGroupSiteAccessProfileIdentifier(), dgvCells);
                case PmiIdentifiers.ForeignSystemIdentifier:
                    return CreateIdentifier(new ForeignSystemIdentifier(), dgvCells);
                case PmiIdentifiers.UserGroupIdentifier:
                    return CreateIdentifier(new UserGroupIdentifier(), dgvCells);
                case PmiIdentifiers.ConsoleUserIdentifier:
                    return CreateIdentifier(new ConsoleUserIdentifier(), dgvCells);
                case PmiIdentifiers.InterconnectSubsystemIdentifier:
                    return CreateIdentifier(new InterconnectSubsystemIdentifier(), dgvCells);
                case PmiIdentifiers.DataSteeringProfileIdentifier:
                    return CreateIdentifier(new DataSteeringProfileIdentifier(), dgvCells);
                case PmiIdentifiers.TalkgroupIdentifier:
                    return CreateIdentifier(new TalkgroupIdentifier() as GroupIdentifier, dgvCells);
                case PmiIdentifiers.ConsolePrivateCallResourceIdentifier:
                    return CreateIdentifier(new ConsolePrivateCallResourceIdentifier(), dgvCells);
                case PmiIdentifiers.FrequencyIdentifier:
                    return CreateIdentifier(new FrequencyIdentifier(), dgvCells);
                case PmiIdentifiers.GroupIdentifier:
                    return CreateIdentifier(new GroupIdentifier(), dgvCells);
                case PmiIdentifiers.PageIdentifier:
                    return CreateIdentifier(new PageIdentifier(), dgvCells);
                case PmiIdentifiers.PagingToneGroupIdentifier:
                    return CreateIdentifier(new PagingToneGroupIdentifier(), dgvCells);
                case PmiIdentifiers.DataAgencyGroupIdentifier:
                    return CreateIdentifier(new DataAgencyGroupIdentifier(), dgvCells);
                default:
                    return null;
            }
        }

        #region Identifier Functions
        private IdentifierObject CreateIdentifier(SecurityGroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.SecurityGroupName = (dgvCells[ColumnNames[0]].Value.ToString());
            return o;
        }

        private IdentifierObject CreateIdentifier(CommonReferenceKeyIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.CkrIndex = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.CkrAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConventionalChannelGroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ConventionalChannelGroupId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ConventionalChannelGroupAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConventionalChannelTalkgroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(ConventionalSiteIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ConventionalSiteId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.SiteAlias = dgvCells[ColumnNames[1]].Value.ToString();
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[2]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[3]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(PagingFormatIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.PagingFormatId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.PagingFormatAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConventionalChannelIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ChannelId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ChannelAlias = dgvCells[ColumnNames[1]].Value.ToString();
            o.ConventionalSiteId = Convert.ToInt32(dgvCells[ColumnNames[2]].Value);
            o.SiteAlias = dgvCells[ColumnNames[3]].Value.ToString();
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[4]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[5]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConsoleGroupCapabilityProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(GroupCapabilityProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(GroupSiteAccessProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.SiteAccessProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.SiteAccessProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(AuxIoIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(ToneTableIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(AccessPointNameIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ApnNetworkId = dgvCells[ColumnNames[0]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ZoneIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConsoleUserCapabilityProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConsoleAlertToneIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(ConsolePlatformIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.PlatformId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(C_SubLocationIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(ConsoleSiteIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(RemoteSiteIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.RsiteId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.RsiteAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(RfTrunkingSiteIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.SiteId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.SiteAlias = dgvCells[ColumnNames[1]].Value.ToString();
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[2]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[3]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(KeyManagementFacilityIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.KmfId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);

            return o;
        }

        private IdentifierObject CreateIdentifier(MessageSetIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.MessageSetId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(StatusSetIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.StatusSetId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(IndividualSiteAccessProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.SiteAccessProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.SiteAccessProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(InterconnectUserProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(RadioUserCapabilityProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.CapabilityProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ForeignGroupCapabilityProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ForGrpCapProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ForeignGroupCapAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ForeignGroupSiteAccessProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ForGrpSitAccProfId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ForGrpSiteAccProfAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ForeignSystemIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ForeignSystemId = dgvCells[ColumnNames[0]].Value.ToString();
            o.ForeignSystemAlias = dgvCells[ColumnNames[1]].Value.ToString();
            o.ForeignWacnId = dgvCells[ColumnNames[2]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(UserGroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.UserGroupId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.UserGroupAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConsoleUserIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.DomainName = dgvCells[ColumnNames[0]].Value.ToString();
            o.UserLoginName = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(InterconnectSubsystemIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.InterconnectSubsystemAlias = dgvCells[ColumnNames[0]].Value.ToString();
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[1]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[2]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(DataSteeringProfileIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.SteeringProfileId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.SteeringProfileAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(ConsolePrivateCallResourceIdentifier o, DataGridViewCellCollection dgvCells)
        {
            return null;
        }

        private IdentifierObject CreateIdentifier(FrequencyIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.FrequencyId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.FrequencyAlias = dgvCells[ColumnNames[1]].Value.ToString();
            o.ChannelId = Convert.ToInt32(dgvCells[ColumnNames[2]].Value);
            o.ChannelAlias = dgvCells[ColumnNames[3]].Value.ToString();
            o.ConventionalSiteId = Convert.ToInt32(dgvCells[ColumnNames[4]].Value);
            o.SiteAlias = dgvCells[ColumnNames[5]].Value.ToString();
            o.ZoneId = Convert.ToInt32(dgvCells[ColumnNames[6]].Value);
            o.ZoneAlias = dgvCells[ColumnNames[7]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(GroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.GroupId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.GroupAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(PageIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.PageId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.PageAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(PagingToneGroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.ToneGroupId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.ToneGroupAlias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }

        private IdentifierObject CreateIdentifier(DataAgencyGroupIdentifier o, DataGridViewCellCollection dgvCells)
        {
            o.DataAgencyGroupId = Convert.ToInt32(dgvCells[ColumnNames[0]].Value);
            o.Alias = dgvCells[ColumnNames[1]].Value.ToString();

            return o;
        }
        #endregion

        #region List Identifier Functions
        private object CreateListIdentifier()
        {
            switch (_IdentifierType)
            {
                case PmiIdentifiers.MultiGroupIdentifier:
                    return CreateListIdentifier(new List<MultiGroupIdentifier>());
                case PmiIdentifiers.RfTrunkingSiteIdentifier:
                    return CreateListIdentifier(new List<RfTrunkingSiteIdentifier>());
                case PmiIdentifiers.DataSteeringProfileIdentifier:
                    return CreateListIdentifier(new List<DataSteeringProfileIdentifier>());
                case PmiIdentifiers.TalkgroupIdentifier:
                    return CreateListIdentifier(new List<TalkgroupIdentifier>());
                default:
                    return new List<IdentifierObject>();
            }
        }

        private object CreateListIdentifier(List<MultiGroupIdentifier> v)
        {
            foreach (DataGridViewRow row in dgIncluded.Rows)
            {
                v.Add(CreateIdentifier(row.Cells) as MultiGroupIdentifier);
            }

            return v;
        }

        private object CreateListIdentifier(List<TalkgroupIdentifier> v)
        {
            foreach (DataGridViewRow row in dgIncluded.Rows)
            {
                v.Add(CreateIdentifier(row.Cells) as TalkgroupIdentifier);
            }

            return v;
        }

        private object CreateListIdentifier(List<RfTrunkingSiteIdentifier> v)
        {
            foreach (DataGridViewRow row in dgIncluded.Rows)
            {
                v.Add(CreateIdentifier(row.Cells) as RfTrunkingSiteIdentifier);
            }

            return v;
        }

        private object CreateListIdentifier(List<DataSteeringProfileIdentifier> v)
        {
            foreach (DataGridViewRow row in dgIncluded.Rows)
            {
                v.Add(CreateIdentifier(row.Cells) as DataSteeringProfileIdentifier);
            }

            return v;
        }
        #endregion
        #endregion

        #region Module: Events
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (_select)
            {
                object outVal = null;
                foreach (DataGridViewRow row in dgSelect.Rows)
                {
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        outVal = CreateIdentifier(row.Cells);
                    }
                }

                _value = outVal;
            }
            else
            {
                _value = CreateListIdentifier();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> RowsToRemove = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgSelect.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    if ((MaxToIncluded != -1) && (dgIncluded.Rows.Count == MaxToIncluded))
                    {
                        MessageBox.Show("The maximum you can assign is " + MaxToIncluded.ToString() + ".", "Trio - Maximum Reached");
                        break;
                    }
                    else
                    {
                        AddRow(row, dgIncluded);
                        RowsToRemove.Add(row);
                    }
                }
            }

            if (RowsToRemove.Count > 0)
                RemoveFromGrid(RowsToRemove, dgSelect);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> RowsToRemove = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgIncluded.Rows)
            {
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    AddRow(row, dgSelect);
                    RowsToRemove.Add(row);
                }
            }

            if (RowsToRemove.Count > 0)
                RemoveFromGrid(RowsToRemove, dgIncluded);
        }

        private void btnSelectAll1_Click(object sender, EventArgs e)
        {
            SelectAll(true, dgSelect);
        }

        private void btnUnSelectAll1_Click(object sender, EventArgs e)
        {
            SelectAll(false, dgSelect);
        }

        private void btnSelectAll2_Click(object sender, EventArgs e)
        {
            SelectAll(true, dgIncluded);
        }

        private void btnUnselectAll2_Click(object sender, EventArgs e)
        {
            SelectAll(false, dgIncluded);
        }

        private void SelectAll(bool status, DataGridView dgView)
        {
            foreach (DataGridViewRow row in dgView.Rows)
            {
                row.Cells[0].Value = status;
            }
        }

        private void dgSelect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && _select)
            {
                object outVal = null;
                outVal = CreateIdentifier(dgSelect.Rows[e.RowIndex].Cells);
                if (outVal != null)
                {
                    _value = outVal;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void dgSelect_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btnAdd.Enabled = (dgSelect.Rows.Count > 0);
        }

        private void dgSelect_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            btnAdd.Enabled = (dgSelect.Rows.Count > 0);
        }

        private void dgIncluded_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btnRemove.Enabled = (dgIncluded.Rows.Count > 0);
        }

        private void dgIncluded_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            btnRemove.Enabled  = (dgIncluded.Rows.Count > 0);
        }
        #endregion

        private void dgSelect_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_select)
            {
                if (e.ColumnIndex == 0)
                {
                    if (dgSelect.IsCurrentCellInEditMode)
                    {
                        if (Convert.ToBoolean(dgSelect[0, e.RowIndex].Value))
                        {
                            foreach (DataGridViewRow row in dgSelect.Rows)
                            {
                                if ((e.RowIndex != row.Index) && (row.Cells[e.ColumnIndex].Value != null))
                                {
                                    if (Convert.ToBoolean(row.Cells[e.ColumnIndex].Value))
                                    {
                                        row.Cells[e.ColumnIndex].Value = false;
                                    }
                                }
                            }
                        }
                    }
                }     
            }
        }

        private void dgSelect_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgSelect.IsCurrentCellDirty)
            {
                dgSelect.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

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
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgSelect = new System.Windows.Forms.DataGridView();
            this.lblIncluded = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUnSelectAll1 = new System.Windows.Forms.Button();
            this.btnSelectAll1 = new System.Windows.Forms.Button();
            this.lblAvailable = new System.Windows.Forms.Label();
            this.btnUnselectAll2 = new System.Windows.Forms.Button();
            this.btnSelectAll2 = new System.Windows.Forms.Button();
            this.dgIncluded = new System.Windows.Forms.DataGridView();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlTopBottom = new System.Windows.Forms.Panel();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.pnlMiddleBottom = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.dgSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgIncluded)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlTopBottom.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlMiddleBottom.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Location = new System.Drawing.Point(500, 20);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Apply";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(581, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgSelect
            // 
            this.dgSelect.AllowUserToAddRows = false;
            this.dgSelect.AllowUserToDeleteRows = false;
            this.dgSelect.AllowUserToResizeRows = false;
            this.dgSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSelect.Location = new System.Drawing.Point(15, 45);
            this.dgSelect.MultiSelect = false;
            this.dgSelect.Name = "dgSelect";
            this.dgSelect.RowHeadersVisible = false;
            this.dgSelect.RowTemplate.Height = 18;
            this.dgSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSelect.Size = new System.Drawing.Size(644, 100);
            this.dgSelect.TabIndex = 4;
            this.dgSelect.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSelect_CellValueChanged);
            this.dgSelect.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgSelect_CellDoubleClick);
            this.dgSelect.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgSelect_CurrentCellDirtyStateChanged);
            this.dgSelect.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgSelect_RowsAdded);
            this.dgSelect.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgSelect_RowsRemoved);
            // 
            // lblIncluded
            // 
            this.lblIncluded.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncluded.Location = new System.Drawing.Point(15, 15);
            this.lblIncluded.Name = "lblIncluded";
            this.lblIncluded.Size = new System.Drawing.Size(288, 21);
            this.lblIncluded.TabIndex = 7;
            this.lblIncluded.Text = "Included";
            this.lblIncluded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.BackColor = System.Drawing.Color.Red;
            this.btnRemove.Location = new System.Drawing.Point(406, 4);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.Green;
            this.btnAdd.Location = new System.Drawing.Point(406, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUnSelectAll1
            // 
            this.btnUnSelectAll1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnSelectAll1.Location = new System.Drawing.Point(568, 3);
            this.btnUnSelectAll1.Name = "btnUnSelectAll1";
            this.btnUnSelectAll1.Size = new System.Drawing.Size(75, 23);
            this.btnUnSelectAll1.TabIndex = 8;
            this.btnUnSelectAll1.Text = "Unselect All";
            this.btnUnSelectAll1.UseVisualStyleBackColor = true;
            this.btnUnSelectAll1.Click += new System.EventHandler(this.btnUnSelectAll1_Click);
            // 
            // btnSelectAll1
            // 
            this.btnSelectAll1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAll1.Location = new System.Drawing.Point(487, 3);
            this.btnSelectAll1.Name = "btnSelectAll1";
            this.btnSelectAll1.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll1.TabIndex = 7;
            this.btnSelectAll1.Text = "Select All";
            this.btnSelectAll1.UseVisualStyleBackColor = true;
            this.btnSelectAll1.Click += new System.EventHandler(this.btnSelectAll1_Click);
            // 
            // lblAvailable
            // 
            this.lblAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailable.Location = new System.Drawing.Point(15, 15);
            this.lblAvailable.Name = "lblAvailable";
            this.lblAvailable.Size = new System.Drawing.Size(291, 18);
            this.lblAvailable.TabIndex = 6;
            this.lblAvailable.Text = "Available";
            this.lblAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnUnselectAll2
            // 
            this.btnUnselectAll2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnselectAll2.Location = new System.Drawing.Point(568, 3);
            this.btnUnselectAll2.Name = "btnUnselectAll2";
            this.btnUnselectAll2.Size = new System.Drawing.Size(75, 23);
            this.btnUnselectAll2.TabIndex = 10;
            this.btnUnselectAll2.Text = "Unselect All";
            this.btnUnselectAll2.UseVisualStyleBackColor = true;
            this.btnUnselectAll2.Click += new System.EventHandler(this.btnUnselectAll2_Click);
            // 
            // btnSelectAll2
            // 
            this.btnSelectAll2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAll2.Location = new System.Drawing.Point(487, 4);
            this.btnSelectAll2.Name = "btnSelectAll2";
            this.btnSelectAll2.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll2.TabIndex = 9;
            this.btnSelectAll2.Text = "Select All";
            this.btnSelectAll2.UseVisualStyleBackColor = true;
            this.btnSelectAll2.Click += new System.EventHandler(this.btnSelectAll2_Click);
            // 
            // dgIncluded
            // 
            this.dgIncluded.AllowUserToAddRows = false;
            this.dgIncluded.AllowUserToDeleteRows = false;
            this.dgIncluded.AllowUserToResizeRows = false;
            this.dgIncluded.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgIncluded.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgIncluded.Location = new System.Drawing.Point(15, 45);
            this.dgIncluded.Name = "dgIncluded";
            this.dgIncluded.RowHeadersVisible = false;
            this.dgIncluded.RowTemplate.Height = 18;
            this.dgIncluded.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgIncluded.Size = new System.Drawing.Size(644, 93);
            this.dgIncluded.TabIndex = 8;
            this.dgIncluded.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgIncluded_RowsAdded);
            this.dgIncluded.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgIncluded_RowsRemoved);
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.pnlTopBottom);
            this.pnlTop.Controls.Add(this.lblAvailable);
            this.pnlTop.Controls.Add(this.dgSelect);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(15);
            this.pnlTop.Size = new System.Drawing.Size(676, 194);
            this.pnlTop.TabIndex = 9;
            // 
            // pnlTopBottom
            // 
            this.pnlTopBottom.Controls.Add(this.btnAdd);
            this.pnlTopBottom.Controls.Add(this.btnSelectAll1);
            this.pnlTopBottom.Controls.Add(this.btnUnSelectAll1);
            this.pnlTopBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTopBottom.Location = new System.Drawing.Point(15, 148);
            this.pnlTopBottom.Name = "pnlTopBottom";
            this.pnlTopBottom.Size = new System.Drawing.Size(644, 29);
            this.pnlTopBottom.TabIndex = 9;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMiddle.Controls.Add(this.pnlMiddleBottom);
            this.pnlMiddle.Controls.Add(this.lblIncluded);
            this.pnlMiddle.Controls.Add(this.dgIncluded);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 194);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Padding = new System.Windows.Forms.Padding(15);
            this.pnlMiddle.Size = new System.Drawing.Size(676, 187);
            this.pnlMiddle.TabIndex = 10;
            // 
            // pnlMiddleBottom
            // 
            this.pnlMiddleBottom.Controls.Add(this.btnRemove);
            this.pnlMiddleBottom.Controls.Add(this.btnSelectAll2);
            this.pnlMiddleBottom.Controls.Add(this.btnUnselectAll2);
            this.pnlMiddleBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMiddleBottom.Location = new System.Drawing.Point(15, 140);
            this.pnlMiddleBottom.Name = "pnlMiddleBottom";
            this.pnlMiddleBottom.Size = new System.Drawing.Size(644, 30);
            this.pnlMiddleBottom.TabIndex = 11;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottom.Controls.Add(this.btnSelect);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 381);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(15);
            this.pnlBottom.Size = new System.Drawing.Size(676, 63);
            this.pnlBottom.TabIndex = 11;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 191);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(676, 3);
            this.splitter1.TabIndex = 12;
            this.splitter1.TabStop = false;
            // 
            // frmSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 444);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(692, 482);
            this.Name = "frmSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            this.Load += new System.EventHandler(this.frmSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgIncluded)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTopBottom.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddleBottom.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
