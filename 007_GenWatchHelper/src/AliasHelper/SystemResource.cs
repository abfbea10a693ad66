/*
 * Holds one radio system of a WACN as an editable resource, keyed by "<WACN ID>-<system ID>", and
 * keeps it in step with the systems tables. For module instances, Add, Update and Delete call
 * database procedures at once; for other instances they only set a pending state, and either way
 * the matching event is raised afterwards. Reload and the static LoadList fill the same fields
 * from the systems view, while GetPropertyValuesList and SetPropertyValues carry the settings as a
 * name/value list, with SetPropertyValues ending in Update for module instances.
 * IdFormatOptionChanged is the shared state: the format setter and SetPropertyValues raise it, and
 * loads and a successful Update clear it. Static helpers pack and format foreign radio IDs from
 * WACN, system and unit parts, map band text, and describe ID formats.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.ComponentModel;

using GenWatchHelper.GwDatabase;
using GenWatchPacketClasses;
using GenEnumerationLib;


namespace GenWatchHelper.AliasHelper
{
    /// <summary>
    /// Instances come from LoadList, AddToList or this constructor; the IsModuleInstance flag given
    /// to the base decides whether changes go straight to the database or are only recorded as a
    /// pending state.
    /// </summary>
    public class SystemResource : SystemResourceBase
    {
        #region constructo
        /// <summary>
        /// A system not yet stored is built with uniq 0, as AddToList does, and Add then replaces
        /// Uniq with the value the insert returns; the type is passed to the base and also set
        /// again on Type.
        /// </summary>
        public SystemResource(bool isModuleInstance, int uniq, string systemId, WACNResource myWACN)
            : base(isModuleInstance, ResourceTypes.System, uniq)
        {
            this.SystemId = systemId;
            this.Type = ResourceTypes.System;
            this.MyWACN = myWACN;
        }
        #endregion

        #region constants / enums

        /// <summary>
        /// Stored and exchanged as its integer value (the Band column and the BAND property key);
        /// SystemBandTypesValidate accepts exactly the range 0 to 5, and SystemBandTypeFromString
        /// maps text such as "800MHZ" onto these members.
        /// </summary>
        public enum SystemBandTypes
        {
            [Description("Unknown")]
            UNKNOWN = 0,
            [Description("800 MHz")]
            B_800_MHZ = 1,
            [Description("900 MHz")]
            B_900_MHZ = 2,
            [Description("OBT")]
            B_OBT = 3,
            [Description("700 MHz")]
            B_700_MHZ = 4,
            [Description("1500 MHz")]
            B_1500_MHZ = 5,

        }



        /// <summary>
        /// Persisted as its integer value by Add, Update and GetPropertyValuesList, so existing
        /// numbers must keep their meaning; AddToList maps incoming type text onto SmartZone, P25,
        /// ZENTATRO and the three TRBO members, and MaxChannelPosition treats the three TRBO
        /// members alike.
        /// </summary>
        public enum SystemTypes
        {
            UNKNOWN = 0,
            OBSOLETE = 1,
            OBSOLETE2 = 2,
            OBSOLETE3 = 3,
            SmartZone = 4,
            P25 = 5,
            TRBO = 6,
            TRBO_CAPACITY_PLUS = 7,
            TRBO_IPSC = 8,
            ZENTATRO = 9
        }

        /// <summary>
        /// Chooses how radio and group IDs are rendered: GetDisplayRadioId and
        /// GetSystemIdFormatOptionDescription format by it, and UpdateIdFormatOpion runs a matching
        /// database procedure for each member except f_Unknown and f_FullyQualifiedForeign.
        /// </summary>
        public enum IdFormatOptions
        {
            f_Unknown = 0,
            f_I7T8 = 1,
            f_78 = 2,
            f_Numeric = 3,
            f_Hex = 4,
            f_FullyQualifiedForeign = 5
        }

        #endregion

        #region public properties

        private string _systemId = String.Empty;

        private IdFormatOptions _idFormatOption;

        /// <summary>
        /// Set by the IdFormatOption setter only when the value really changes, and computed
        /// directly by SetPropertyValues for module instances; Reload, LoadList and AddToList clear
        /// it after loading, and a successful Update clears it at the end.
        /// </summary>
        public bool IdFormatOptionChanged;

        public WACNResource MyWACN { get; set; }

        /// <summary>
        /// Changes only the in-memory ID; Update addresses the row by Uniq and does not send this
        /// value.
        /// </summary>
        public string SystemId
        {
            get { return _systemId; }
            set
            {
                _systemId = value;
            }
        }

        public IdFormatOptions IdFormatOption
        {
            get { return _idFormatOption; }
            set
            {
                // Comparing before assigning means setting the same value again leaves the flag as
                // it was; an earlier change is never cleared here.
                if (_idFormatOption != value)
                {
                    IdFormatOptionChanged = true;
                }
                _idFormatOption = value;
            }
        }

        private SystemTypes _systemType;

        public SystemTypes SystemType
        {
            get { return _systemType; }
            set { _systemType = value; }
        }

        /// <summary>
        /// Derived from SystemType alone: the three TRBO types give 0xFFFFFF (16,777,215), and
        /// every other type, UNKNOWN included, gives 0x80 (128).
        /// </summary>
        public int MaxChannelPosition
        {
            get
            {
                var ret = 0;
                switch (SystemType)
                {
                    case SystemTypes.TRBO:
                    case SystemTypes.TRBO_CAPACITY_PLUS:
                    case SystemTypes.TRBO_IPSC:
                        ret = 0xFFFFFF;
                        break;
                    default:
                        ret = 0x80;
                        break;
                }
                return ret;
            }
        }


        private SystemBandTypes _band;

        public SystemBandTypes Band
        {
            get { return _band; }
            set { _band = value; }
        }

        private bool _addChildZones;
        public bool AddChildZones
        {
            get { return _addChildZones; }
            set { _addChildZones = value; }
        }

        private bool _addChildTalkgroups;
        public bool AddChildTalkgroups
        {
            get { return _addChildTalkgroups; }
            set { _addChildTalkgroups = value; }
        }

        private bool _addChildIds;
        public bool AddChildIds
        {
            get { return _addChildIds; }
            set { _addChildIds = value; }
        }

        private bool _hasControlSlots;
        public bool HasControlSlots
        {
            get { return _hasControlSlots; }
            set { _hasControlSlots = value; }
        }

        private GWEnumerations.RESOURCE_ModulationTypes _groupModulationType;
        public GWEnumerations.RESOURCE_ModulationTypes GroupModulationType
        {
            get { return _groupModulationType; }
            set { _groupModulationType = value; }
        }

        private GWEnumerations.RESOURCE_Bands _groupBandType;
        public GWEnumerations.RESOURCE_Bands GroupBandType
        {
            get { return _groupBandType; }
            set { _groupBandType = value; }
        }

        private GWEnumerations.RESOURCE_SecurityTypes _groupSecurityType;
        public GWEnumerations.RESOURCE_SecurityTypes GroupSecurityType
        {
            get { return _groupSecurityType; }
            set { _groupSecurityType = value; }
        }

        private GWEnumerations.RESOURCE_ModulationTypes _radioModulationType;
        public GWEnumerations.RESOURCE_ModulationTypes RadioModulationType
        {
            get { return _radioModulationType; }
            set { _radioModulationType = value; }
        }

        private GWEnumerations.RESOURCE_Bands _radioBandType;
        public GWEnumerations.RESOURCE_Bands RadioBandType
        {
            get { return _radioBandType; }
            set { _radioBandType = value; }
        }

        private GWEnumerations.RESOURCE_SecurityTypes _radioSecurityType;
        public GWEnumerations.RESOURCE_SecurityTypes RadioSecurityType
        {
            get { return _radioSecurityType; }
            set { _radioSecurityType = value; }
        }

        /// <summary>
        /// These defaults hold until Reload, LoadList or SetPropertyValues overwrite them; Add does
        /// not send the two ack settings, only Update does.
        /// </summary>
        private TalkgroupResource.EmergencyAckByTypes _groupEmergencyAckByType = TalkgroupResource.EmergencyAckByTypes.RCM;
        public TalkgroupResource.EmergencyAckByTypes GroupEmergencyAckByType
        {
            get { return _groupEmergencyAckByType; }
            set { _groupEmergencyAckByType = value; }
        }

        private TalkgroupResource.StatusMessageAckByTypes _groupStatusMessageAckByType = TalkgroupResource.StatusMessageAckByTypes.RCMorCADI;
        public TalkgroupResource.StatusMessageAckByTypes GroupStatusMessageAckByType
        {
            get { return _groupStatusMessageAckByType; }
            set { _groupStatusMessageAckByType = value; }
        }


        public TreeNode MyTalkgroupsRootNode;

        public TreeNode MyUnitIdsRootNode;

        public TreeNode MyZonesRootNode;

        public TreeNode MyMultigroupsRootNode;

        public TreeNode MySnmpSourcesRootNode;
        #endregion  

        #region methods
        /// <summary>
        /// The insert sends only the WACN key, ID, alias, format, type, band and the four flags;
        /// the group and radio settings reach the database only through Update. For a non-module
        /// instance nothing is written, the object is just marked PendingAdd, and OnAdded still
        /// fires.
        /// </summary>
        public override bool Add(string windowsPrincipal)
        {
            if (!Validate_Add())
            {
                return false;
            }
            else
            {
                if (IsModuleInstance)
                {
                    // The value returned by the insert becomes Uniq, which Update, Delete, Reload
                    // and UpdateIdFormatOpion later use to address this row.
                    var returnValue = Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.Systems.InsertMinimum(this.MyWACN.Uniq,
                        SystemId,
                        Alias,
                        (int)IdFormatOption,
                        (int)SystemType,
                        (int)Band,
                        AddChildZones,
                        AddChildTalkgroups,
                        AddChildIds,
                        HasControlSlots
                        ), windowsPrincipal);
                    // A null result and a result of 0 are treated alike: both leave Uniq at 0, and
                    // the method returns false without raising OnAdded.
                    if (returnValue == null)
                    {
                        Uniq = 0;
                    }
                    else
                    {
                        // Convert.ToInt32 accepts the numeric types a scalar query can yield.
                        Uniq = Convert.ToInt32(returnValue);
                    }
                    if (Uniq == 0)
                    {
                        return false;
                    }
                }
                else
                {
                    // Only the pending state changes here; no database call is made.
                    this.PendingState = PendingStates.PendingAdd;
                }
                // raise the event indicating this system has been added.
                if (OnAdded != null)
                {
                    this.OnAdded(this, windowsPrincipal);
                }
            }

            return true;
        }
        /// <summary>
        /// Zero or fewer affected rows counts as failure: false is returned before OnUpdated and
        /// before IdFormatOptionChanged is cleared, so the flag still reports the unsaved format
        /// change.
        /// </summary>
        public override bool Update(string windowsPrincipal)
        {
            if (!Validate_Update())
            {
                return false;
            }
            else
            {
                if (IsModuleInstance)
                {
                    if (Database.ExecuteNonQueryAs(GwDatabase.Procedures.Resources.Systems.Update(Uniq,
                                    Alias,
                                    (int)IdFormatOption,
                                    (int)SystemType,
                                    (int)Band,
                                    AddChildZones,
                                    AddChildTalkgroups,
                                    AddChildIds,
                                    (int)GroupModulationType,
                                    (int)GroupBandType,
                                    (int)GroupSecurityType,
                                    (int)RadioModulationType,
                                    (int)RadioBandType,
                                    (int)RadioSecurityType,
                                    (int)GroupStatusMessageAckByType,
                                    (int)GroupEmergencyAckByType,
                                    HasControlSlots
                        ), windowsPrincipal) <= 0)
                    {
                        return false;
                    }
                }
                else
                {
                    this.PendingState = PendingStates.PendingUpdate;
                }

                // raise the event indicating this system has been updated
                if (OnUpdated != null)
                {
                    this.OnUpdated(this, windowsPrincipal);
                }
            }

            // Reached after a successful write or after marking PendingUpdate; clearing here marks
            // the current format as handled.
            this.IdFormatOptionChanged = false;

            return true;
        }

        /// <summary>
        /// With batchQuery true the delete text is handed back through sql and nothing is executed,
        /// yet OnDeleted is still raised and true returned, so the caller must run that text.
        /// Otherwise the command runs at once and zero affected rows fails before OnDeleted.
        /// Non-module instances are only marked PendingDelete.
        /// </summary>
        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            if (!Validate_Delete())
            {
                return false;
            }
            else
            {
                if (IsModuleInstance)
                {
                    // The sql ref is assigned only in the batch branch; in the other branches it
                    // keeps whatever the caller passed in.
                    var cmd = new StringBuilder(GwDatabase.Procedures.Resources.Systems.Delete(Uniq));
                    if (batchQuery)
                    {
                        sql = cmd.ToString();
                    }
                    else
                    {
                        if (Database.ExecuteNonQueryAs(cmd.ToString(), windowsPrincipal) <= 0)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    this.PendingState = PendingStates.PendingDelete;
                }

                // raise the event indicating this system has been deleted.
                if (OnDeleted != null)
                {
                    this.OnDeleted(this, windowsPrincipal);
                }
            }
            return true;
        }
        /// <summary>
        /// Returns false only when no reader is obtained; if the query yields no row for Uniq, the
        /// fields stay as they were and the method still returns true.
        /// </summary>
        public override bool Reload()
        {
            var reader = Database.ExecuteReader(GwDatabase.Views.Resources.Systems.ByKey(Uniq));
            if (reader != null)
            {
                if (reader.Read())
                {
                    this.Alias = Convert.ToString(reader["Alias"]);
                    this.IdFormatOption = (IdFormatOptions)Convert.ToInt32(reader["IdFormatOption"]);
                    // Assigning IdFormatOption through its setter may have raised the change flag;
                    // the value just loaded is not a pending change, so the flag is cleared.
                    this.IdFormatOptionChanged = false;
                    this.SystemType = (SystemTypes)Convert.ToInt32(reader["SystemType"]);
                    this.Band = (SystemBandTypes)Convert.ToInt32(reader["Band"]);
                    this.AddChildZones = Convert.ToBoolean(reader["AddChildZones"]);
                    this.AddChildTalkgroups = Convert.ToBoolean(reader["AddChildTalkgroups"]);
                    this.AddChildIds = Convert.ToBoolean(reader["AddChildIds"]);
                    this.HasControlSlots = Convert.ToBoolean(reader["HasControlSlots"]);
                    this.GroupModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(reader["Group_ModulationType"]);
                    this.GroupBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(reader["Group_Band"]);
                    this.GroupSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(reader["Group_SecurityType"]);
                    this.RadioModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(reader["Radio_ModulationType"]);
                    this.RadioBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(reader["Radio_Band"]);
                    this.RadioSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(reader["Radio_SecurityType"]);
                    this.GroupStatusMessageAckByType = (TalkgroupResource.StatusMessageAckByTypes)Convert.ToInt32(reader["Group_StatusMessageAckByType"]);
                    this.GroupEmergencyAckByType = (TalkgroupResource.EmergencyAckByTypes)Convert.ToInt32(reader["Group_EmergencyAckByType"]);
                }
                reader.Dispose();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches children by comparing the WACN ID and system ID text rather than object
        /// identity, so a child pointing at a copy of this system is still found. Matches are
        /// gathered in a separate list first and deleted afterwards, so whatever the deletes change
        /// in the table cannot break the enumeration of its values. Each child gets Silent set
        /// before its Delete.
        /// </summary>
        public void DeleteChildGroups(ref System.Collections.Hashtable groups, string windowsPrincipal)
        {
            ArrayList tempList = new ArrayList();

            // The foreach casts each value to TalkgroupResource, so every value in the table must
            // be one; any other type throws InvalidCastException.
            foreach (TalkgroupResource tg in groups.Values)
            {
                if (GWCommon.StringCompare(tg.MySystem.MyWACN.WACNId, this.MyWACN.WACNId) &&
                    GWCommon.StringCompare(tg.MySystem.SystemId, this.SystemId))
                {
                    tempList.Add(tg);
                }

            }

            foreach (TalkgroupResource tg in tempList)
            {
                tg.Silent = true;
                tg.Delete(windowsPrincipal);
            }

        }

        /// <summary>
        /// Same two-pass pattern as DeleteChildGroups, applied to unit ID resources; every value in
        /// the table must be a UnitIdResource.
        /// </summary>
        public void DeleteChildIDs(ref System.Collections.Hashtable ids, string windowsPrincipal)
        {
            ArrayList tempList = new ArrayList();

            foreach (UnitIdResource id in ids.Values)
            {
                if (GWCommon.StringCompare(id.MySystem.MyWACN.WACNId, this.MyWACN.WACNId) &&
                    GWCommon.StringCompare(id.MySystem.SystemId, this.SystemId))
                {
                    tempList.Add(id);
                }

            }

            foreach (UnitIdResource id in tempList)
            {
                id.Silent = true;
                id.Delete(windowsPrincipal);
            }

        }

        /// <summary>
        /// Same two-pass pattern for zones; every value in the table must be a ZoneResource.
        /// </summary>
        public void DeleteChildZones(ref System.Collections.Hashtable zones, string windowsPrincipal)
        {
            ArrayList tempList = new ArrayList();

            foreach (ZoneResource zone in zones.Values)
            {
                if (GWCommon.StringCompare(zone.MySystem.MyWACN.WACNId, this.MyWACN.WACNId) &&
                    GWCommon.StringCompare(zone.MySystem.SystemId, this.SystemId))
                {
                    tempList.Add(zone);
                }

            }

            foreach (ZoneResource zone in tempList)
            {
                zone.Silent = true;
                zone.Delete(windowsPrincipal);
            }

        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: value fields are duplicated, but reference fields
        /// such as MyWACN and the tree node roots point at the same objects as the original.
        /// </summary>
        public SystemResource GetCopy()
        {
            var clone = (SystemResource)this.MemberwiseClone();

            return clone;
        }

        /// <summary>
        /// Only the two prefixed formats pad to five digits: with f_I7T8, 42 gives "I700042", and
        /// with f_78 it gives "700042". D5 sets a minimum width, so 123456 keeps all six digits.
        /// Every other format, f_Hex included, returns plain decimal such as "42".
        /// </summary>
        public String GetDisplayRadioId(int radioId)
        {
            if (IdFormatOption == IdFormatOptions.f_I7T8)
            {
                return "I7" + String.Format("{0:D5}", radioId);
            }
            else if (IdFormatOption == IdFormatOptions.f_78)
            {
                return "7" + String.Format("{0:D5}", radioId);
            }
            return String.Format("{0}", radioId);
        }
        #endregion

        #region "Validation"
        /// <summary>
        /// Add, Update and Delete each call their hook first; all three return true here, so those
        /// methods never stop at this step.
        /// </summary>
        public override bool Validate_Add()
        {
            return true;
        }

        public override bool Validate_Update()
        {
            return true;
        }


        public override bool Validate_Delete()
        {
            return true;
        }
        #endregion

        #region inherited properties / methods

        /// <summary>
        /// Key used for module-instance tables and for lookups in AddToList and AddAliasInfo; for
        /// example, WACN "ABCDE" and system "123" give "ABCDE-123". MyWACN must be set.
        /// </summary>
        public override string GetResourceKeyString()
        {
            return this.MyWACN.WACNId + "-" + SystemId;
        }

        public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
        {
            return RootNodeResource.RootNodeTypes.SYSTEMROOT;
        }

        /// <summary>
        /// Enums are written as their integer values and flags as "True" or "False", the forms
        /// SetPropertyValues reads back with Convert.ToInt32 and Convert.ToBoolean.
        /// </summary>
        public override bool GetPropertyValuesList(ref System.Collections.Specialized.NameValueCollection list)
        {
            base.GetPropertyValuesList(ref list);
            list.Add("WACNID", this.MyWACN.WACNId);
            list.Add("SYSTEMID", this.SystemId);
            list.Add("IDFORMATOPTION", Convert.ToString((int)this.IdFormatOption));
            list.Add("SYSTEMTYPE", Convert.ToString((int)this.SystemType));
            list.Add("BAND", Convert.ToString((int)this.Band));
            list.Add("ADDCHILDZONES", Convert.ToString(this.AddChildZones));
            list.Add("ADDCHILDTALKGROUPS", Convert.ToString(this.AddChildTalkgroups));
            list.Add("ADDCHILDIDS", Convert.ToString(this.AddChildIds));
            list.Add("HASCONTROLSLOTS", Convert.ToString(this.HasControlSlots));
            list.Add("GROUPMODULATIONTYPE", Convert.ToString((int)this.GroupModulationType));
            list.Add("GROUPBAND", Convert.ToString((int)this.GroupBandType));
            list.Add("GROUPSECURITYTYPE", Convert.ToString((int)this.GroupSecurityType));
            list.Add("RADIOMODULATIONTYPE", Convert.ToString((int)this.RadioModulationType));
            list.Add("RADIOBAND", Convert.ToString((int)this.RadioBandType));
            list.Add("RADIOSECURITYTYPE", Convert.ToString((int)this.RadioSecurityType));
            list.Add("STATUSMESSAGEACKBYTYPE", Convert.ToString((int)this.GroupStatusMessageAckByType));
            list.Add("EMERGENCYACKBYTYPE", Convert.ToString((int)this.GroupEmergencyAckByType));

            return true;
        }

        /// <summary>
        /// Every required key is checked before any field of this class is written, so a missing
        /// key returns false with these fields untouched, though the base call has already run. A
        /// value that does not parse throws partway through the assignments. WACNID must be
        /// present, but MyWACN is not changed from it. Fields are written directly, bypassing the
        /// property setters.
        /// </summary>
        public override bool SetPropertyValues(NameValueCollection list)
        {
            if (!base.SetPropertyValues(list))
            {
                return false;
            }
            if (list["ALIAS"] == null) { return false; }
            if (list["WACNID"] == null) { return false; }
            if (list["SYSTEMID"] == null) { return false; }
            if (list["IDFORMATOPTION"] == null) { return false; }
            if (list["SYSTEMTYPE"] == null) { return false; }
            if (list["BAND"] == null) { return false; }
            if (list["ADDCHILDZONES"] == null) { return false; }
            if (list["ADDCHILDTALKGROUPS"] == null) { return false; }
            if (list["ADDCHILDIDS"] == null) { return false; }
            if (list["HASCONTROLSLOTS"] == null) { return false; }
            if (list["GROUPMODULATIONTYPE"] == null) { return false; }
            if (list["GROUPBAND"] == null) { return false; }
            if (list["GROUPSECURITYTYPE"] == null) { return false; }
            if (list["RADIOMODULATIONTYPE"] == null) { return false; }
            if (list["RADIOBAND"] == null) { return false; }
            if (list["RADIOSECURITYTYPE"] == null) { return false; }
            if (list["STATUSMESSAGEACKBYTYPE"] == null) { return false; }
            if (list["EMERGENCYACKBYTYPE"] == null) { return false; }

            this.Alias = list["ALIAS"];
            this._systemId = list["SYSTEMID"];
            if (IsModuleInstance)
            {
                // Because the setter is bypassed, the change is computed here from the old and new
                // integers; for example, old f_Numeric (3) and an incoming "4" set the flag. A
                // successful Update below clears it again.
                this.IdFormatOptionChanged = !(((int)_idFormatOption) == Convert.ToInt32(list["IDFORMATOPTION"]));
            }
            this._idFormatOption = (IdFormatOptions)Convert.ToInt32(list["IDFORMATOPTION"]);
            this._systemType = (SystemTypes)Convert.ToInt32(list["SYSTEMTYPE"]);
            this._band = (SystemBandTypes)Convert.ToInt32(list["BAND"]);
            this._addChildZones = Convert.ToBoolean(list["ADDCHILDZONES"]);
            this._addChildTalkgroups = Convert.ToBoolean(list["ADDCHILDTALKGROUPS"]);
            this._addChildIds = Convert.ToBoolean(list["ADDCHILDIDS"]);
            this._hasControlSlots = Convert.ToBoolean(list["HASCONTROLSLOTS"]);
            this._groupModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(list["GROUPMODULATIONTYPE"]);
            this._groupBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(list["GROUPBAND"]);
            this._groupSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(list["GROUPSECURITYTYPE"]);
            this._radioModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(list["RADIOMODULATIONTYPE"]);
            this._radioBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(list["RADIOBAND"]);
            this._radioSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(list["RADIOSECURITYTYPE"]);
            this._groupStatusMessageAckByType = (TalkgroupResource.StatusMessageAckByTypes)Convert.ToInt32(list["STATUSMESSAGEACKBYTYPE"]);
            this._groupEmergencyAckByType = (TalkgroupResource.EmergencyAckByTypes)Convert.ToInt32(list["EMERGENCYACKBYTYPE"]);

            // WINDOWSPRINCIPAL is optional; without it, Update runs with an empty principal.
            var windowsPrincipal = string.Empty;
            if (list["WINDOWSPRINCIPAL"] != null)
            {
                windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);
            }
            // Only module instances persist here; for other instances the values are applied in
            // memory and no pending state is set.
            if (IsModuleInstance)
            {
                if (!this.Update(windowsPrincipal))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Default rendering: hexadecimal system ID, with the WACN prefix and the alias.
        /// </summary>
        public override string GetDisplayValue()
        {
            return GetDisplayValue(SystemIdFormats.Hexadecimal, true, true);
        }

        /// <summary>
        /// Builds "&lt;WACN&gt;:&lt;system id&gt; (&lt;alias&gt;)"; for WACN "ABCDE" and alias
        /// "North", the result is "ABCDE:", then the formatted ID, then " (North)". The alias part
        /// is dropped when Alias is null or empty.
        /// </summary>
        public string GetDisplayValue(SystemIdFormats format, bool includeWacn, bool includeAlias)
        {
            var systemId = GWCommon.GetFormattedSystemId(this.SystemId, format);
            var value = new StringBuilder();

            if (includeWacn)
            {
                value.Append(this.MyWACN.WACNId + ":");
            }

            value.Append(systemId);

            if (includeAlias && (!string.IsNullOrEmpty(Alias)))
            {
                value.Append(" (" + Alias + ")");
            }

            return value.ToString();
        }
        #endregion

        #region Static Members

        /// <summary>
        /// The target table is cleared first, so when no reader is returned the result is an empty
        /// table and false. Module instances match WACNs by their WacnId text and key systems by
        /// GetResourceKeyString; other instances match by WacnUniq as a string and key by
        /// GetUniqKeyString. Rows whose WACN is not in wacns are skipped, and Hashtable.Add throws
        /// if two rows give the same key.
        /// </summary>
        public static bool LoadList(bool isModuleInstance, Hashtable wacns, ref Hashtable ht)
        {
            ht.Clear();
            var wacnKey = string.Empty;
            var reader = Database.ExecuteReader(GwDatabase.Views.Resources.Systems.Full());

            if (reader != null)
            {
                while (reader.Read())
                {
                    if (isModuleInstance)
                    {
                        wacnKey = Convert.ToString(reader["WacnId"]);
                    }
                    else
                    {
                        wacnKey = Convert.ToInt32(reader["WacnUniq"]).ToString();
                    }

                    if (wacns.Contains(wacnKey))
                    {
                        var resource = new SystemResource(isModuleInstance, Convert.ToInt32(reader["Uniq"]), Convert.ToString(reader["Id"]),
                            (WACNResource)wacns[wacnKey]);

                        resource.Alias = Convert.ToString(reader["Alias"]);
                        resource.IdFormatOption = (IdFormatOptions)Convert.ToInt32(reader["IdFormatOption"]);
                        // The setter sees a change from the default f_Unknown whenever the stored
                        // format differs, so the flag is reset right after loading.
                        resource.IdFormatOptionChanged = false;
                        resource.SystemType = (SystemTypes)Convert.ToInt32(reader["SystemType"]);
                        resource.Band = (SystemBandTypes)Convert.ToInt32(reader["Band"]);
                        resource.AddChildZones = Convert.ToBoolean(reader["AddChildZones"]);
                        resource.AddChildTalkgroups = Convert.ToBoolean(reader["AddChildTalkgroups"]);
                        resource.AddChildIds = Convert.ToBoolean(reader["AddChildIds"]);
                        resource.HasControlSlots = Convert.ToBoolean(reader["HasControlSlots"]);
                        resource.GroupModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(reader["Group_ModulationType"]);
                        resource.GroupBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(reader["Group_Band"]);
                        resource.GroupSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(reader["Group_SecurityType"]);
                        resource.RadioModulationType = (GWEnumerations.RESOURCE_ModulationTypes)Convert.ToInt32(reader["Radio_ModulationType"]);
                        resource.RadioBandType = (GWEnumerations.RESOURCE_Bands)Convert.ToInt32(reader["Radio_Band"]);
                        resource.RadioSecurityType = (GWEnumerations.RESOURCE_SecurityTypes)Convert.ToInt32(reader["Radio_SecurityType"]);
                        resource.GroupStatusMessageAckByType = (TalkgroupResource.StatusMessageAckByTypes)Convert.ToInt32(reader["Group_StatusMessageAckByType"]);
                        resource.GroupEmergencyAckByType = (TalkgroupResource.EmergencyAckByTypes)Convert.ToInt32(reader["Group_EmergencyAckByType"]);

                        if (isModuleInstance)
                        {
                            ht.Add(resource.GetResourceKeyString(), resource);
                        }
                        else
                        {
                            ht.Add(resource.GetUniqKeyString(), resource);
                        }
                    }
                }
                reader.Dispose();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Falls back to defaultFormatOption when no reader is returned or no row matches the WACN
        /// and system ID.
        /// </summary>
        public static IdFormatOptions GetSystemIdFormatOption(string wacnId, string systemId, IdFormatOptions defaultFormatOption)
        {
            var idFormatOption = defaultFormatOption;
            var reader = Database.ExecuteReader(GwDatabase.Views.Resources.Systems.FullById(wacnId, systemId));
            if (reader != null)
            {
                if (reader.HasRows && reader.Read())
                {
                    idFormatOption = (IdFormatOptions)Convert.ToInt32(reader["IdFormatOption"]);
                }
                reader.Dispose();
            }
            return idFormatOption;
        }

        /// <summary>
        /// For example, f_I7T8 with both flags gives "I7xxxxx for &lt;radio id name&gt;s. T8xxxxx
        /// for groups. " including the trailing space. f_Hex with both gives "Hexadecimal for
        /// &lt;radio id name&gt;s and groups", because its two texts are equal. With one flag the
        /// result reads like "I7xxxxx format", and with neither it is empty. f_Unknown and
        /// f_FullyQualifiedForeign both read "Unknown".
        /// </summary>
        public static string GetSystemIdFormatOptionDescription(IdFormatOptions aIdFormatOption, bool radioIds, bool groups)
        {
            var sb = new StringBuilder();
            var id = new StringBuilder();
            var gid = new StringBuilder();
            if (aIdFormatOption == IdFormatOptions.f_78)
            {
                id.Append("7xxxxx");
                gid.Append("8xxxxx");
            }
            else if (aIdFormatOption == IdFormatOptions.f_Hex)
            {
                id.Append("Hexadecimal");
                gid.Append("Hexadecimal");
            }
            else if (aIdFormatOption == IdFormatOptions.f_I7T8)
            {
                id.Append("I7xxxxx");
                gid.Append("T8xxxxx");
            }
            else if (aIdFormatOption == IdFormatOptions.f_Numeric)
            {
                id.Append("Numeric");
                gid.Append("Numeric");
            }
            else
            {
                id.Append("Unknown");
                gid.Append("Unknown");
            }

            // groups != false is the same test as groups being true; the radio ID name comes from
            // AppBranding and is lowercased.
            if (radioIds && groups != false)
            {
                sb.Append(id.ToString());
                if (GWCommon.StringCompare(id.ToString(), gid.ToString()))
                {
                    sb.Append(" for " + AppBranding.Instance.RadioIdName.ToLower() + "s and groups");
                }
                else
                {
                    sb.Append(" for " + AppBranding.Instance.RadioIdName.ToLower() + "s. ");
                    sb.Append(gid.ToString());
                    sb.Append(" for groups. ");
                }
            }
            else if (radioIds)
            {
                sb.Append(id.ToString() + " format");
            }
            else if (groups)
            {
                sb.Append(gid.ToString() + " format");
            }

            return sb.ToString();
        }

        /// <summary>
        /// When the key is already present, returns true with the existing system in sr and
        /// wasAdded false. Otherwise it needs the WACN in wacnList and room below MaximumSystems;
        /// failing either check, or a failed database insert, returns false with ht and sr
        /// unchanged. A new system is always a module instance, inserted through Add with an empty
        /// principal.
        /// </summary>
        public static bool AddToList(ResourceObject resource, Hashtable wacnList, ref Hashtable ht, ref SystemResource sr, ref bool wasAdded)
        {
            wasAdded = false;
            // The key is built as "<WACNId>-<SystemId>", the same shape GetResourceKeyString
            // produces.
            if (ht.Contains(resource.WACNId + "-" + resource.SystemId))
            {
                sr = (SystemResource)ht[resource.WACNId + "-" + resource.SystemId];
                return true;
            }

            if (!wacnList.Contains(resource.WACNId))
            {
                return false;
            }

            var wacn = (WACNResource)wacnList[resource.WACNId];

            // The table's current count must be below MaximumSystems; at or above it, no system is
            // created and false is returned.
            if (ht.Count < MaximumSystems)
            {
                var system = new SystemResource(true, 0, resource.SystemId, wacn);
                // New systems get a generated alias: system ID "123" becomes "GW$123".
                system.Alias = "GW$" + resource.SystemId;

                // Type text not matched by any branch leaves SystemType at its default, UNKNOWN;
                // "Dimetra" is stored as SmartZone.
                if (GWCommon.StringCompare(resource.SystemType, "SmartZone") || GWCommon.StringCompare(resource.SystemType, "Dimetra"))
                {
                    system.SystemType = SystemTypes.SmartZone;
                }
                else if (GWCommon.StringCompare(resource.SystemType, "P25"))
                {
                    system.SystemType = SystemTypes.P25;
                }
                else if (GWCommon.StringCompare(resource.SystemType, "ZENTATRO"))
                {
                    system.SystemType = SystemTypes.ZENTATRO;
                }
                else if (GWCommon.StringCompare(resource.SystemType, "TRBO"))
                {
                    system.SystemType = SystemTypes.TRBO;
                }
                else if (GWCommon.StringCompare(resource.SystemType, "TRBO_CAPACITY_PLUS"))
                {
                    system.SystemType = SystemTypes.TRBO_CAPACITY_PLUS;
                }
                else if (GWCommon.StringCompare(resource.SystemType, "TRBO_IPSC"))
                {
                    system.SystemType = SystemTypes.TRBO_IPSC;
                }
                // New systems start numeric; the flag is cleared because the setter has just
                // marked the change from f_Unknown.
                system.IdFormatOption = SystemResource.IdFormatOptions.f_Numeric;
                system.IdFormatOptionChanged = false;
                system.Band = SystemBandTypeFromString(resource.Band);

                if (!system.Add(""))
                {
                    return false;
                }

                // Stored under GetResourceKeyString, which equals the lookup key above when the
                // WACN object carries the same WACNId text as the incoming resource.
                ht.Add(system.GetResourceKeyString(), system);
                wasAdded = true;
                sr = system;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false and leaves the packet untouched when the system is not in ht. Otherwise it
        /// adds the alias, the format option and the system type to the packet's decoder fields,
        /// the last two as integer strings.
        /// </summary>
        public static bool AddAliasInfo(ResourceObject resource, Hashtable ht, ref GenWatch3DataPacket apacket)
        {
            if (!ht.Contains(resource.WACNId + "-" + resource.SystemId))
            {
                return false;
            }

            SystemResource sr = (SystemResource)ht[resource.WACNId + "-" + resource.SystemId];
            apacket.Decoder.Fields.Add("System ID Alias", sr.Alias);
            apacket.Decoder.Fields.Add("System ID Format Option", ((int)sr.IdFormatOption).ToString());
            apacket.Decoder.Fields.Add("System Type Number", ((int)sr.SystemType).ToString());

            return true;
        }


        // static functions
        //wacn id is 20 bits system id is 12 bits unit id is 24 bits
        public static long GetLongIdFromHexForeignId(String foreignRadioId)
        {
            //get actual components
            long wacn = GWCommon.HexToInt(foreignRadioId.Substring(0, 5));
            // Expects at least 16 characters: five hex digits of WACN, three hex digits of system
            // ID, then eight decimal digits of unit ID; shorter text makes Substring throw. For
            // example, "ABCDE12300000042" gives WACN 0xABCDE, system 0x123 and unit 42.
            long sid = GWCommon.HexToInt(foreignRadioId.Substring(5, 3));
            long uid = Convert.ToInt64(foreignRadioId.Substring(8, 8));

            //make long number from components
            long lid = Convert.ToInt64(wacn) << 36;
            // The parts are packed with the WACN in bits 36 to 55, the system in bits 24 to 35 and
            // the unit in bits 0 to 23, so the example becomes (0xABCDE << 36) | (0x123 << 24) |
            // 42.
            lid = (Convert.ToInt64(sid) << 24) | lid;
            lid = lid | Convert.ToInt64(uid);

            return lid;
        }

        /// <summary>
        /// Packs the parts the same way as GetLongIdFromHexForeignId and splits them again into
        /// five uppercase hex digits, three hex digits and eight decimal digits. WACN "ABCDE",
        /// system "123" and id 42 give "ABCDE12300000042", the string form
        /// GetLongIdFromHexForeignId reads.
        /// </summary>
        public static String FormatForeignDisplayId(String wacnId, String systemId, long id)
        {
            long wacnHex = 0;
            GWCommon.HexToLong(wacnId, ref wacnHex);
            long sysHex = 0;
            GWCommon.HexToLong(systemId, ref sysHex);

            long nId = System.Convert.ToInt64(wacnHex) << 36;
            nId = (System.Convert.ToInt64(sysHex) << 24) | nId;
            nId = nId | System.Convert.ToInt64(id);
            // we need 20/12/24 from it
            long wacn = nId >> 36;       //20 bits
            // Masking limits each part to its width, so the system part keeps 12 bits and only the
            // low 24 bits of the packed value land in the local part.
            long system = (nId >> 24) & 0xFFF;  //12 bits
            long local = nId & 0xFFFFFF;      //24lsb

            return wacn.ToString("X5") + system.ToString("X3") + local.ToString("D8");
        }

        /// <summary>
        /// Any value at or above the threshold parsed from the binary string counts as foreign; all
        /// smaller values are treated as local.
        /// </summary>
        public static bool IsForeignId(long id)
        {
            if (id >= System.Convert.ToInt64("100000000000100000000000000000000001", 2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the database procedure for the current format against this system's Uniq and stops
        /// after the first match; f_Unknown and f_FullyQualifiedForeign run nothing. The result is
        /// not checked, no principal is passed, and IdFormatOptionChanged is left as it is.
        /// </summary>
        public void UpdateIdFormatOpion()
        {
            if (IdFormatOption == IdFormatOptions.f_I7T8)
            {
                Database.ExecuteNonQuery(GwDatabase.Procedures.Resources.Resources.DisplayIdUpdateToI7T8(Uniq));
                return;
            }
            if (IdFormatOption == IdFormatOptions.f_78)
            {
                Database.ExecuteNonQuery(GwDatabase.Procedures.Resources.Resources.DisplayIdUpdateTo78(Uniq));
                return;
            }
            if (IdFormatOption == IdFormatOptions.f_Numeric)
            {
                Database.ExecuteNonQuery(GwDatabase.Procedures.Resources.Resources.DisplayIdUpdateToNumeric(Uniq));
                return;
            }
            if (IdFormatOption == IdFormatOptions.f_Hex)
            {
                Database.ExecuteNonQuery(GwDatabase.Procedures.Resources.Resources.DisplayIdUpdateToHex(Uniq));
                return;
            }
        }

        /// <summary>
        /// Accepts only integer text from 0 to 5, the numeric range of SystemBandTypes, including 0
        /// for UNKNOWN; "6", "" and "abc" are rejected. Int32.TryParse with default styles also
        /// tolerates surrounding whitespace.
        /// </summary>
        public static bool SystemBandTypesValidate(string value)
        {
            Int32 temp;
            if (string.IsNullOrEmpty(value)) { return false; }
            if (!Int32.TryParse(value, out temp)) { return false; }
            if (temp < 0 || temp > 5) { return false; }
            return true;
        }

        /// <summary>
        /// Fills the box with five bands, leaving out UNKNOWN, in the order 700, 800, 900, 1500,
        /// OBT rather than by number. Each item pairs the band's integer as text with the text
        /// GWEnumerations.StringValueOf gives. ValueMember and DisplayMember name the item
        /// properties the box binds for value and text.
        /// </summary>
        public static void SystemBandTypesLoadList(ref ComboBox cb)
        {
            var list = new ArrayList();

            cb.ValueMember = "ShortValue";
            cb.DisplayMember = "LongValue";
            list.Add(new ComboBoxItemObject(((int)SystemBandTypes.B_700_MHZ).ToString(), GWEnumerations.StringValueOf(SystemBandTypes.B_700_MHZ)));
            list.Add(new ComboBoxItemObject(((int)SystemBandTypes.B_800_MHZ).ToString(), GWEnumerations.StringValueOf(SystemBandTypes.B_800_MHZ)));
            list.Add(new ComboBoxItemObject(((int)SystemBandTypes.B_900_MHZ).ToString(), GWEnumerations.StringValueOf(SystemBandTypes.B_900_MHZ)));
            list.Add(new ComboBoxItemObject(((int)SystemBandTypes.B_1500_MHZ).ToString(), GWEnumerations.StringValueOf(SystemBandTypes.B_1500_MHZ)));
            list.Add(new ComboBoxItemObject(((int)SystemBandTypes.B_OBT).ToString(), GWEnumerations.StringValueOf(SystemBandTypes.B_OBT)));

            cb.DataSource = list;
        }

        /// <summary>
        /// Accepts either the enum member name, such as "B_800_MHZ", or the short form, such as
        /// "800MHZ", compared through GWCommon.StringCompare; any other text, for example "450MHZ",
        /// maps to UNKNOWN. AddToList uses this for incoming band text.
        /// </summary>
        public static SystemBandTypes SystemBandTypeFromString(string systemBandString)
        {
            if (GWCommon.StringCompare(systemBandString, SystemBandTypes.B_1500_MHZ.ToString()) ||
                GWCommon.StringCompare(systemBandString, "1500MHZ"))
            {
                return SystemBandTypes.B_1500_MHZ;
            }
            if (GWCommon.StringCompare(systemBandString, SystemBandTypes.B_700_MHZ.ToString()) ||
                GWCommon.StringCompare(systemBandString, "700MHZ"))
            {
                return SystemBandTypes.B_700_MHZ;
            }
            if (GWCommon.StringCompare(systemBandString, SystemBandTypes.B_800_MHZ.ToString()) ||
                GWCommon.StringCompare(systemBandString, "800MHZ"))
            {
                return SystemBandTypes.B_800_MHZ;
            }
            if (GWCommon.StringCompare(systemBandString, SystemBandTypes.B_900_MHZ.ToString()) ||
                GWCommon.StringCompare(systemBandString, "900MHZ"))
            {
                return SystemBandTypes.B_900_MHZ;
            }
            if (GWCommon.StringCompare(systemBandString, SystemBandTypes.B_OBT.ToString()) ||
                GWCommon.StringCompare(systemBandString, "OBT"))
            {
                return SystemBandTypes.B_OBT;
            }
            return SystemBandTypes.UNKNOWN;
        }
        #endregion
    }
}
