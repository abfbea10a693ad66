/*
 * Keeps one zone record under its parent SystemResource, with the same split as sites: module
 * instances read and write the database in Add, Update, Delete and Reload, while other instances
 * only set a PendingState. Each successful path raises the matching event. For module instances,
 * zones are filed under a 'wacn-system-zone' key, which packet handling rebuilds in AddToList and
 * AddAliasInfo. Deleting a zone raises OnDeleted, which module-instance SiteResource objects of
 * that zone listen to so they can delete themselves silently. A zone takes no subscription on its
 * system, so Dispose has nothing to release.
 */
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Text;
using System.Linq;
using GenWatchPacketClasses;
using GenWatchHelper.GwDatabase;

namespace GenWatchHelper.AliasHelper
{
    public class ZoneResource : SystemResourceBase  
    {
        #region Construction
        /// <summary>
        /// MySystem is set through a plain setter that attaches no handler to the system, unlike a
        /// site's link to its zone.
        /// </summary>
        public ZoneResource(bool isModuleInstance, Int32 uniq, Int32 id, SystemResource mySystem) 
            : base(isModuleInstance, ResourceTypes.Zone, uniq)
        {
            Type = ResourceTypes.Zone;
            Id=id;
            MySystem = mySystem;
        }
        #endregion

        #region Public Variables
        private SystemResource mMySystem = null;
        public SystemResource MySystem
        {
            get { return mMySystem; }
            set
            {
                mMySystem = value;
            }
        }

        /// <summary>
        /// Talkgroup value written with the zone in Add and Update. AddAliasInfo shows it formatted
        /// when it is above 0, under one branding.
        /// </summary>
        private Int64 _systemGroup = 0;
        public Int64 SystemGroup
        {
            get { return _systemGroup; }
            set
            {
                _systemGroup = value;
            }
        }
        
        private Int32 _id = 0;
        public Int32 Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Read by SiteResource.AddToList: only zones with this set, and with a stored Uniq, get
        /// sites created from packets.
        /// </summary>
        private Boolean _addChildSites = false;
        public Boolean AddChildSites
        {
            get { return _addChildSites; }
            set
            {
                _addChildSites = value;
            }
        }

        public TreeNode MySitesRootNode = null;
        public TreeNode MySnmpSourcesRootNode = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Inserts with MySystem.Uniq, so the system must already be stored. On a primary-key
        /// violation, the existing zone's key is fetched by system key and Id, and the object is
        /// flagged PendingReload; any other SQL error sets value to 0. Convert.ToInt32 makes a null
        /// scalar 0, so either failure returns false without OnAdded.
        /// </summary>
        public override bool Add(string windowsPrincipal)
        {
            //Let's validate first!
            if (!Validate_Add())
            {
                return false;
            }

            if (IsModuleInstance)
            {
                object value = null;
                try { value=Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.Zones.Insert(MySystem.Uniq, Id, Alias, AddChildSites, SystemGroup), windowsPrincipal); }
                catch (SqlException ex)
                {
                    if (ex.Message.ToUpper().Contains("VIOLATION OF PRIMARY KEY CONSTRAINT"))
                    {
                        try { value = Database.ExecuteScalar(GwDatabase.Procedures.Resources.Zones.KeyBySystemKeyAndId(MySystem.Uniq, Id)); Uniq = Convert.ToInt32(value); PendingState = PendingStates.PendingReload; }
                        catch (SqlException) { value = 0; }
                    }
                    else { value = 0; }
                }
                Uniq =Convert.ToInt32(value);
                if (Uniq == 0) { return false; }
            }
            else { PendingState = PendingStates.PendingAdd; }

            if (OnAdded != null)
            {
               OnAdded(this, windowsPrincipal);
            }

            return true;
        }

        /// <summary>
        /// In batch mode the statement text goes back through sql, and OnUpdated fires before the
        /// statement runs. Otherwise, zero affected rows returns false and skips the event.
        /// </summary>
        public override bool Update(ref string sql, Boolean batchQuery,string windowsPrincipal)
        {
            //Let's validate first!
            if (!Validate_Update())
            {
                return false;
            }

            //Do the deed...
            if (IsModuleInstance)
            {
                StringBuilder query = new StringBuilder (GwDatabase.Procedures.Resources.Zones.Update(Uniq,Alias,AddChildSites, SystemGroup));
                if (batchQuery)
                {
                    sql = query.ToString();
                }
                else
                {
                    if (Database.ExecuteNonQueryAs(query.ToString(), windowsPrincipal) <= 0) { return false; }
                }
            }
            else { PendingState = PendingStates.PendingUpdate; }

            if (OnUpdated != null)
            {
                OnUpdated(this, windowsPrincipal);
            }

            return true;
        }

        public override Boolean Delete(ref string sql, Boolean batchQuery, string windowsPrincipal)
        {
            //Let's validate first!
            if (!Validate_Delete())
            {
                return false;
            }

            //Do the deed...
            if (IsModuleInstance)
            {
                // Silent suppresses only the delete statement; OnDeleted is raised either way.
                // Raising it makes each subscribed module-instance site run its own silent Delete.
                if (!Silent)
                {
                    StringBuilder query = new StringBuilder(GwDatabase.Procedures.Resources.Zones.Delete(Uniq));
                    if (batchQuery)
                    {
                        sql = query.ToString();
                    }
                    else
                    {
                        if (Database.ExecuteNonQueryAs(query.ToString(), windowsPrincipal) <= 0) { return false; }
                    }
                }
            }
            else { PendingState = PendingStates.PendingDelete; }

            if (OnDeleted!= null)
            {
                OnDeleted(this, windowsPrincipal);
            }

            return true;
        }

        /// <summary>
        /// Gets the system list through OnRequestList and matches the row's system under
        /// 'wacnId-systemId' for module instances (for example "A1-2F"), or under the system Uniq
        /// text otherwise. returnValue stays false when the handler, reader, row or system is
        /// missing, and properties change only on a full match.
        /// </summary>
        public override bool Reload()
        {
            if (OnRequestList == null) { return false; }
            Hashtable systemList = new Hashtable();
            OnRequestList(ResourceTypes.System, ref systemList);

            string wacnId = string.Empty;
            string systemId = string.Empty;
            SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Resources.Zones.FullByKey(Uniq));
            if (reader == null) { return false; }
            Boolean returnValue = false;
            if (reader.Read())
            {
                var key = string.Empty;
                if (IsModuleInstance)
                {
                     wacnId = Convert.ToString(reader["WacnId"]);
                    systemId = Convert.ToString(reader["SystemId"]);
                    key = wacnId + "-" + systemId;
                }
                else
                {
                    key = Convert.ToInt32(reader["SystemUniq"]).ToString();
                }
                
                if (systemList.Contains(key))
                {
                    MySystem = (SystemResource)systemList[key];
                    Alias = Convert.ToString(reader["Alias"]);
                    SystemGroup = Convert.ToInt64(reader["SystemGroup"]);
                    AddChildSites = Convert.ToBoolean(reader["AddChildSites"]);

                    returnValue = true;
                }
            }
            reader.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Nothing to release, because neither the constructor nor the MySystem setter attaches
        /// handlers.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Shallow copy; MySystem and the TreeNode fields are shared with the original.
        /// </summary>
        public ZoneResource GetCopy()
        {
            return (ZoneResource)MemberwiseClone();
        }
        #endregion

        #region Validation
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

        #region TreeView
        /// <summary>
        /// Key 'wacn-system-zone', for example "A1-2F-3". AddToList and AddAliasInfo build the same
        /// string from packet fields, and SiteResource.Reload and LoadList match site rows against
        /// it.
        /// </summary>
        public override string GetResourceKeyString()
        {
            return (MySystem.MyWACN.WACNId + "-" + MySystem.SystemId + "-" + Id);
        }

        public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
        {
            return RootNodeResource.RootNodeTypes.ZONEROOT;
        }
        #endregion

        #region Cloning
        /// <summary>
        /// Unlike the site version, this also includes WACNUNIQ and SYSTEMUNIQ. SYSTEMGROUP is
        /// written with Int64.ToString and read back with Convert.ToInt64.
        /// </summary>
        public override Boolean GetPropertyValuesList(ref NameValueCollection list)
        {
            base.GetPropertyValuesList (ref list);
            list.Add("WACNID", MySystem.MyWACN.WACNId);
            list.Add("WACNUNIQ", Convert.ToString(MySystem.MyWACN.Uniq));
            list.Add("SYSTEMID", MySystem.SystemId);
            list.Add("SYSTEMUNIQ", Convert.ToString(MySystem.Uniq));
            list.Add("ID", Convert.ToString(Id));
            list.Add("SYSTEMGROUP", SystemGroup.ToString());
            list.Add("ADDCHILDSITES", Convert.ToString(AddChildSites));
            return true;
        }
        public override Boolean SetPropertyValues(NameValueCollection list)
        {
            if (!base.SetPropertyValues (list)) { return false; }
            // All four zone keys must be present before any zone field changes. The parent-system
            // entries are not read, so the zone stays under its current system. A module instance
            // then writes the change through Update, using the optional WINDOWSPRINCIPAL entry.
            if (list["ALIAS"] == null) { return false; }
            if (list["ID"] == null) { return false; }
            if (list["SYSTEMGROUP"] == null) { return false; }
            if (list["ADDCHILDSITES"] == null) { return false; }

            Alias = list["ALIAS"];
            _id = Convert.ToInt32(list["ID"]);
            _systemGroup = Convert.ToInt64(list["SYSTEMGROUP"]);
            _addChildSites= Convert.ToBoolean(list["ADDCHILDSITES"]);

            string windowsPrincipal = string.Empty;
            if (list["WINDOWSPRINCIPAL"] != null) { windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]); }
            if (IsModuleInstance && !Update(windowsPrincipal)) { return false; }

            return true;
        }
        #endregion

        #region Combobox
        /// <summary>
        /// Id 3 with alias "East" gives "3 (East)"; without an alias the result is just "3".
        /// </summary>
        public override string GetDisplayValue()
        {
            if (!string.IsNullOrEmpty(Alias))
            { return Id + " (" + Alias + ")"; }
            return Id.ToString();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Clears ht, then adds a zone for each row whose system key is in systemList and skips the
        /// rest; returns false only when no reader is returned. Module instances are keyed by
        /// GetResourceKeyString and others by GetUniqKeyString. A repeated key makes Hashtable.Add
        /// throw.
        /// </summary>
        public static Boolean LoadList(Boolean isModuleInstance, Hashtable systemList, ref Hashtable ht)
        {
            ht.Clear();
            string wacnId = string.Empty;
            string systemId = string.Empty;
            SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Resources.Zones.Full()); if (reader == null) { return false; }
            while (reader.Read())
            {
                string key = string.Empty;
                if (isModuleInstance)
                {
                    wacnId = Convert.ToString(reader["WacnId"]);
                    systemId = Convert.ToString(reader["SystemId"]);
                    key = wacnId + "-" + systemId;
                }
                else
                {
                    key = Convert.ToInt32(reader["SystemUniq"]).ToString();
                }

                if (systemList.Contains(key))
                {
                    // The system object from systemList becomes MySystem, which
                    // GetResourceKeyString reads for the WACN and system ids.
                    ZoneResource zr = new ZoneResource(isModuleInstance, Convert.ToInt32(reader["Uniq"]), Convert.ToInt32(reader["ID"]), (SystemResource)systemList[key]);
                    zr.Alias = Convert.ToString(reader["Alias"]);
                    zr.SystemGroup = Convert.ToInt64(reader["SystemGroup"]);
                    zr.AddChildSites = Convert.ToBoolean(reader["AddChildSites"]);
                      if (isModuleInstance) 
                    { ht.Add(zr.GetResourceKeyString(), zr); } 
                    else
                    { ht.Add(zr.GetUniqKeyString(), zr); } 
                }
            }
            reader.Dispose();
            return true;
        }

        public static Boolean AddToList(ResourceObject resource, SystemResource system, ref Hashtable ht, ref ZoneResource zr, ref Boolean wasAdded)
        {
            var sql = string.Empty;
            return AddToList(resource, system, ref ht, ref zr, ref wasAdded, ref sql, false );
        }
        /// <summary>
        /// Zone ids below 1 are ignored. An existing zone is returned through zr with true, and
        /// wasAdded stays false.
        /// </summary>
        public static Boolean AddToList(ResourceObject resource, SystemResource system, ref Hashtable ht, ref ZoneResource zr, ref Boolean wasAdded, ref string sql, Boolean batchQuery)
        {
            wasAdded = false;//Initialize
            if (resource.ZoneId < 1) { return false; }
            if (ht.Contains(resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId))
            {
                zr = (ZoneResource)ht[resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId];
                return true;
            }
            // A new zone is created only when the system allows child zones and fewer than
            // MaximumZones entries are held; the system's Uniq is not checked here.
            if ((system.AddChildZones) && ht.Count <MaximumZones)
            {
                ZoneResource newZr = new ZoneResource(true, 0, resource.ZoneId, system);
                // Default alias, so zone 4 becomes "GW$4". With DynamicAdd at "1" the zone is also
                // stored with AddChildSites on, so SiteResource.AddToList can later create sites
                // under it.
                newZr.Alias = "GW$" + resource.ZoneId;
                if (GWCommon.StringCompare(GenWatchSettings.GetSetting("DynamicAdd"), "1")) { newZr.AddChildSites = true; }

                // The database insert runs first; on failure nothing is added to ht and zr keeps
                // its incoming value.
                if (!newZr.Add(string.Empty)) { return false; }
                ht.Add(newZr.GetResourceKeyString(), newZr);
                zr = newZr;
                wasAdded = true;
                return true;
            }
            return false;
        }
        #endregion

        #region Packets
        /// <summary>
        /// Returns false with no fields when the zone is not in zoneList. Otherwise Zone Alias is
        /// always added. Under the branding checked below, the talkgroup field is added too, left
        /// empty when SystemGroup is 0 or less, so that field is present for every matched zone.
        /// </summary>
        public static Boolean AddAliasInfo(ResourceObject resource, Hashtable zoneList, ref GenWatch3DataPacket apacket)
        {
            if (!zoneList.Contains(resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId)) { return false; }
            ZoneResource myZone = (ZoneResource)zoneList[resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId];

            apacket.Decoder.Fields.Add("Zone Alias", myZone.Alias);
            if (AppBranding.Instance.Is("Quaravan, ZENTATRO"))
            {
                if (myZone.SystemGroup > 0)
                {
                    apacket.Decoder.Fields.Add("RFSS System Talkgroup", TalkgroupResource.FormatDisplayId(myZone.MySystem.IdFormatOption, myZone.SystemGroup));
                }
                else
                {
                    apacket.Decoder.Fields.Add("RFSS System Talkgroup", string.Empty);
                }
            }
            return true;
        }

        /// <summary>
        /// Only an upper bound is checked: 255 for P25, 16777215 for the second listed type and
        /// Int32.MaxValue for the rest. Every int meets Int32.MaxValue, so the other types always
        /// pass. For example, P25 with zone id 300 returns false, and the message uses
        /// AppBranding's ZoneName for the zone term.
        /// </summary>
        public static bool ValidateZoneId(SystemResource.SystemTypes type, int zoneId, out string validationError)
        {
            var maxZoneId = 0;
            switch (type)
            {
                case GenWatchHelper.AliasHelper.SystemResource.SystemTypes.P25:
                    maxZoneId = 255;
                    break;
                case GenWatchHelper.AliasHelper.SystemResource.SystemTypes.ZENTATRO:
                    maxZoneId = 16777215;
                    break;
                default:
                    maxZoneId = Int32.MaxValue;
                    break;
            }

            validationError = zoneId <= maxZoneId ? string.Empty :
                string.Format("Packet {0} Id:{1} exceeded {2}" + " maximum {3} Id:{4}", 
                AppBranding.Instance.ZoneName, 
                zoneId,
                type.ToString(),
                AppBranding.Instance.ZoneName,
                maxZoneId);

            return string.IsNullOrEmpty(validationError);
        }
        #endregion
    }
}
