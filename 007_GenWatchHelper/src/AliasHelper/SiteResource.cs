/*
 * Keeps one radio site record in memory and in the database, tied to its parent ZoneResource, and
 * builds and looks up the site lists that packet handling uses. Module instances write through to
 * the database in Add, Update and Delete, while other instances only mark a PendingState; each
 * successful path then raises the matching OnAdded, OnUpdated or OnDeleted event. For module
 * instances, sites are filed in hashtables under a 'wacn-system-zone-site' key, which AddToList
 * and AddAliasInfo rebuild from packet fields to find them. A module-instance site listens to its
 * zone's OnDeleted and deletes itself silently when that zone is deleted.
 */
using System;
using System.ComponentModel;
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
    public class SiteResource : SystemResourceBase  
    {
        #region Construction
        
        /// <summary>
        /// Only turned into display text by GetBandwidthDesignationString; nothing in this class
        /// stores a value of this type.
        /// </summary>
        public enum BandwidthDesignations
        {
            Wide,
            NarrowEuropeEtsi,
            NarrowUsa,
            Unknown,
        }
        
        /// <summary>
        /// Stored as its integer value: Add casts it to int for the insert, and Reload and LoadList
        /// cast the integer column back, so the numbers must not change once rows exist. The
        /// Description texts differ from GetChannelKeyTypeText, which yields "Position" rather than
        /// "Channel Position".
        /// </summary>
        public enum ChannelKeyTypes
        {
            [Description("Unknown")]
            Unknown = 0,

            [Description("Frequency")]
            Frequency = 1,

            [Description("Channel Position")]
            Position = 2
        }

        /// <summary>
        /// Type is assigned again after the base constructor has received ResourceTypes.Site.
        /// MyZone is assigned through its setter, so a module instance built with a stored zone
        /// (nonzero Uniq) is subscribed to that zone's deletion right here.
        /// </summary>
        public SiteResource(bool isModuleInstance, Int32 uniq, Int32 id, ZoneResource myZone) 
            : base(isModuleInstance, ResourceTypes.Site, uniq)
        {
            Type = ResourceTypes.Site;
            Id=id;
            MyZone = myZone;
        }
        #endregion

        #region Public Variables
        private ZoneResource mMyZone = null;
        public ZoneResource MyZone
        {
            get { return mMyZone; }
            set
            {
                // Unhooks from the previous zone before switching, so a site moved to another zone
                // is no longer deleted along with its former zone. Only module instances hook in,
                // and only to zones with a nonzero Uniq, meaning zones that already have a stored
                // key.
                if (IsModuleInstance && (mMyZone != null) && (mMyZone.Uniq != 0)) { mMyZone.OnDeleted -= MyZone_OnDeleted; }
                mMyZone = value;
                if (IsModuleInstance && mMyZone.Uniq != 0) { mMyZone.OnDeleted += MyZone_OnDeleted; }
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
        
        private Boolean _addChildChannels = false;
        public Boolean AddChildChannels
        {
            get { return _addChildChannels; }
            set
            {
                _addChildChannels = value;
            }
        }

        private Double _latitude = 0.0;
        public Double Latitude
        {
            get { return _latitude; }
            set
            {
                _latitude = value;
            }
        }

        private Double _longitude = 0.0;
        public Double Longitude
        {
            get { return _longitude; }
            set
            {
                _longitude = value;
            }
        }

        private Double _coverageRadius = 0.0;
        public Double CoverageRadius
        {
            get { return _coverageRadius; }
            set
            {
                _coverageRadius = value;
            }
        }

        private ChannelKeyTypes _channelKeyType = ChannelKeyTypes.Unknown;
        public ChannelKeyTypes ChannelKeyType
        {
            get { return _channelKeyType; }
            set
            {
                _channelKeyType = value;
            }
        }

        /// <summary>
        /// Tree nodes under which the site's channels and SNMP sources are shown; GetCopy shares
        /// them with the copy.
        /// </summary>
        public TreeNode MyChannelsRootNode = null;
        public TreeNode MySnmpSourcesRootNode = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// For a module instance the insert runs under windowsPrincipal, and its scalar result
        /// becomes Uniq. The insert passes MyZone.Uniq, so the zone must already be stored. A
        /// non-module instance only marks PendingAdd and succeeds as soon as validation passes.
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
                try { value = Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.Sites.Insert(MyZone.Uniq, Id, AddChildChannels, Alias, Latitude, Longitude, CoverageRadius, (int)ChannelKeyType), windowsPrincipal); }
                catch (SqlException ex)
                {
                    // A primary-key violation means a site with this zone and Id is already
                    // stored. The existing key is fetched instead, and the object is flagged
                    // PendingReload so it pulls in the stored values. Any other SQL error leaves
                    // value at 0 and Add fails; only SqlException is caught here.
                    if (ex.Message.ToUpper().Contains("VIOLATION OF PRIMARY KEY CONSTRAINT"))
                    {
                        try { value = Database.ExecuteScalar(GwDatabase.Procedures.Resources.Sites.KeyByZoneKeyAndId(MyZone.Uniq, Id)); Uniq = Convert.ToInt32(value); PendingState = PendingStates.PendingReload; }
                        catch (SqlException) { value = 0; }
                    }
                    else { value = 0; }
                }

                // Convert.ToInt32 turns a null scalar into 0, so an insert that returns nothing
                // also ends here with false and no OnAdded.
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
        /// With batchQuery set, the statement text is handed back through sql for the caller to
        /// run, and OnUpdated fires before anything is written. The update arguments carry Uniq,
        /// AddChildChannels, Alias, the coordinates and the radius; ChannelKeyType is passed only
        /// by the insert in Add.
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
                StringBuilder query = new StringBuilder(GwDatabase.Procedures.Resources.Sites.Update(Uniq, AddChildChannels, Alias, Latitude, Longitude, CoverageRadius));
                if (batchQuery)
                {
                    sql = query.ToString();
                }
                else
                {
                    // Zero affected rows, for example when no row has this Uniq, counts as failure
                    // and suppresses OnUpdated.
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
                // Silent skips the site's own delete statement but still raises OnDeleted below.
                // MyZone_OnDeleted sets it when the parent zone is deleted.
                if (!Silent)
                {
                    StringBuilder query = new StringBuilder(GwDatabase.Procedures.Resources.Sites.Delete(Uniq));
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

            if (OnDeleted != null)
            {
                OnDeleted(this, windowsPrincipal);
            }

            return true;
        }

        /// <summary>
        /// Needs an OnRequestList handler to supply the current zone list. Without one, or when the
        /// row is missing or its zone is not in that list, it returns false and leaves every
        /// property unchanged.
        /// </summary>
        public override bool Reload()
        {
            if (OnRequestList == null) { return false; }
            Hashtable zoneList = new Hashtable();
            OnRequestList(ResourceTypes.Zone, ref zoneList);

            string wacnId = string.Empty;
            string systemId =string.Empty;
            string zoneId = string.Empty;
            SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Resources.Sites.FullByKey(Uniq)); if (reader == null) { return false; }
            if (reader.Read())
            {
                string key = string.Empty;
                // The lookup key must match how the zone list is keyed. Module instances use
                // 'wacnId-systemId-zoneId', so WacnId "A1", SystemId "2F" and ZoneId 3 give
                // "A1-2F-3"; other instances use the zone's Uniq as text.
                if (IsModuleInstance)
                {
                    wacnId = Convert.ToString(reader["WacnId"]);
                    systemId = Convert.ToString(reader["SystemId"]);
                    zoneId = Convert.ToInt32(reader["ZoneId"]).ToString();

                    key = wacnId + "-" + systemId + "-" + zoneId;
                }
                else
                {
                    key = Convert.ToInt32(reader["ZoneUniq"]).ToString();
                }

                if (zoneList.Contains(key))
                {
                    MyZone = (ZoneResource)zoneList[key];
                    Alias = Convert.ToString(reader["Alias"]);
                    AddChildChannels = Convert.ToBoolean(reader["AddChildChannels"]);
                    Latitude = Convert.ToDouble(reader["Latitude"]);
                    Longitude = Convert.ToDouble(reader["Longitude"]);
                    CoverageRadius= Convert.ToDouble(reader["CoverageRadius"]);
                    ChannelKeyType = (ChannelKeyTypes)Convert.ToInt32(reader["ChannelKeyType"]);
                }
                else { reader.Dispose(); return false; }

            }
            else { reader.Dispose(); return false; }
            reader.Dispose();
            return true;
        }

        /// <summary>
        /// Drops the subscription taken in the MyZone setter, so the zone's OnDeleted no longer
        /// reaches this site.
        /// </summary>
        public override void Dispose()
        {
            if (IsModuleInstance && (mMyZone != null)) { mMyZone.OnDeleted -= MyZone_OnDeleted; }
        }
  
        /// <summary>
        /// Shallow copy: MyZone and the TreeNode fields are shared with the original. The copy
        /// itself is not subscribed to the zone's OnDeleted.
        /// </summary>
        public SiteResource GetCopy()
        {
            return (SiteResource)MemberwiseClone();
        }
        #endregion

        #region Validation
        /// <summary>
        /// Validation always passes here, so Add, Update and Delete never stop at this step.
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

        #region TreeView
        /// <summary>
        /// Builds 'wacn-system-zone-site'; for example WACN "A1", system "2F", zone 3 and site 7
        /// give "A1-2F-3-7". This must match the strings AddToList and AddAliasInfo assemble from
        /// packet fields. MyZone, its MySystem and its MyWACN must all be set.
        /// </summary>
        public override string GetResourceKeyString()
        {
            return (MyZone.MySystem.MyWACN.WACNId + "-" + MyZone.MySystem.SystemId + "-" + MyZone.Id + "-" + Id);
        }

        public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
        {
            return RootNodeResource.RootNodeTypes.SITEROOT;
        }
        #endregion

        #region Cloning
        public override Boolean GetPropertyValuesList(ref NameValueCollection list)
        {
            base.GetPropertyValuesList (ref list);
            list.Add("WACNID", MyZone.MySystem.MyWACN.WACNId);
            list.Add("SYSTEMID", MyZone.MySystem.SystemId);
            list.Add("ZONEID", Convert.ToString(MyZone.Id));
            list.Add("ZONEUNIQ", Convert.ToString(MyZone.Uniq));
            list.Add("ID", Convert.ToString(Id));
            list.Add("ADDCHILDCHANNELS", Convert.ToString(AddChildChannels));
            list.Add("LATITUDE", Convert.ToString(Latitude));
            list.Add("LONGITUDE", Convert.ToString(Longitude));
            list.Add("COVERAGERADIUS", Convert.ToString(CoverageRadius));
            list.Add("CHANNELKEYTYPE", Convert.ToString((int)ChannelKeyType));
            return true;
        }
        public override Boolean SetPropertyValues(NameValueCollection list)
        {
            if (!base.SetPropertyValues (list)) { return false; }
            // Every required key is checked before any site field changes, so a missing key
            // returns false with only the base call's changes applied. WACNID, SYSTEMID, ZONEID
            // and ZONEUNIQ are not read back, so this cannot move the site to another zone.
            if (list["ALIAS"] == null) { return false; }
            if (list["ID"] == null) { return false; }
            if (list["ADDCHILDCHANNELS"] == null) { return false; }
            if (list["LATITUDE"] == null) { return false; }
            if (list["LONGITUDE"] == null) { return false; }
            if (list["COVERAGERADIUS"] == null) { return false; }
            if (list["CHANNELKEYTYPE"] == null) { return false; }

            Alias = list["ALIAS"];
            // Backing fields are written directly, and no event or database work happens until the
            // Update call below. A module instance runs that call with the optional
            // WINDOWSPRINCIPAL entry, or with an empty principal if the entry is absent.
            _id = Convert.ToInt32(list["ID"]);
            _addChildChannels = Convert.ToBoolean(list["ADDCHILDCHANNELS"]);
            _latitude = Convert.ToDouble(list["LATITUDE"]);
            _longitude = Convert.ToDouble(list["LONGITUDE"]);
            _coverageRadius = Convert.ToDouble(list["COVERAGERADIUS"]);
            _channelKeyType = (ChannelKeyTypes)Convert.ToInt32(list["CHANNELKEYTYPE"]);
            string windowsPrincipal = string.Empty;
            if (list["WINDOWSPRINCIPAL"] != null) { windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]); }
            if (IsModuleInstance && !Update(windowsPrincipal)) { return false; }

            return true;
        }
        #endregion

        #region Combobox
        /// <summary>
        /// Id 7 with alias "North" shows as "7 (North)"; a null or empty alias shows just "7".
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
        /// Clears ht and refills it with each site row whose zone key, built as in Reload, is found
        /// in zoneList; rows for unknown zones are skipped. Returns false only when no reader is
        /// obtained. Hashtable.Add throws on a repeated key, so two rows must never produce the
        /// same key.
        /// </summary>
        public static Boolean LoadList(Boolean isModuleInstance, Hashtable zoneList, ref Hashtable ht)
        {
            ht.Clear();
            string wacnId = string.Empty;
            string systemId = string.Empty;
            string zoneId = string.Empty;
            SqlDataReader reader = Database.ExecuteReader(GwDatabase.Views.Resources.Sites.Full()); if (reader == null) { return false; }
            while (reader.Read())
            {
                string key =string.Empty;
                if (isModuleInstance)
                {
                     wacnId = Convert.ToString(reader["WacnId"]);
                    systemId = Convert.ToString(reader["SystemId"]);
                    zoneId = Convert.ToInt32(reader["ZoneId"]).ToString();

                    key= wacnId + "-" + systemId + "-" + zoneId;
                }
                else
                {
                    key = Convert.ToInt32(reader["ZoneUniq"]).ToString();
                }

                if (zoneList.Contains(key))
                {
                    SiteResource sr = new SiteResource(isModuleInstance, Convert.ToInt32(reader["Uniq"]), Convert.ToInt32(reader["ID"]), (ZoneResource)zoneList[key]);
                    sr.Alias = Convert.ToString(reader["Alias"]);
                    sr.AddChildChannels = Convert.ToBoolean(reader["AddChildChannels"]);
                    sr.Latitude = Convert.ToDouble(reader["Latitude"]);
                    sr.Longitude = Convert.ToDouble(reader["Longitude"]);
                    sr.CoverageRadius = Convert.ToDouble(reader["CoverageRadius"]);

                    if (isModuleInstance) 
                        { ht.Add(sr.GetResourceKeyString(), sr); } 
                    else
                        { ht.Add(sr.GetUniqKeyString(), sr); } 
                    // Set after the site is stored; the table holds the same object, so the stored
                    // entry still gets this value.
                    sr.ChannelKeyType = (ChannelKeyTypes)Convert.ToInt32(reader["ChannelKeyType"]);
                }
            }
            reader.Dispose();
            return true;
        }

        /// <summary>
        /// Packet-driven overload that runs the full version with an unused sql holder and
        /// batchQuery false.
        /// </summary>
        public static Boolean AddToList(ResourceObject resource, ZoneResource zone, ref Hashtable ht, ref SiteResource sr, ref Boolean wasAdded)
        {
            var sql = string.Empty;
            return AddToList(resource, zone, ref ht, ref sr, ref wasAdded, ref sql, false);
        }
        public static Boolean AddToList(ResourceObject resource, ZoneResource zone, ref Hashtable ht, ref SiteResource sr, ref Boolean wasAdded, ref string sql, Boolean batchQuery)
        {
            wasAdded = false;//Initialize
            // Site ids that GWCommon.isConsole flags, and site ids below 1, never find or create a
            // site.
            if (GWCommon.isConsole(resource.SiteId)) { return false; }
            if (resource.SiteId < 1) { return false; }
            // GW_Trbo packets are accepted only when they are radio sourced, come from the XNL
            // master, or are an "[RDAC] Clone Read Reply"; every other packet of that namespace is
            // ignored.
            if (GWCommon.StringCompare(resource.NameSpace, "GW_Trbo") && !UnitIdResource.IsRadioSourcedPacket(resource) && !resource.XnlMaster && !GWCommon.StringCompare(resource.AbsolutePacketType, "[RDAC] Clone Read Reply"))
            { return false; }
            // An existing site is handed back through sr with true, and wasAdded stays false.
            if (ht.Contains(resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId + "-" + resource.SiteId))
            {
                sr = (SiteResource)ht[resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId + "-" + resource.SiteId];
                return true;
            }
            // A new site is made only when its zone allows child sites, the zone is stored and the
            // table holds fewer than MaximumSites entries. The stored zone (Uniq above 0) is
            // needed both by Add's insert and by the MyZone setter's deletion hook.
            if ((zone.AddChildSites) && (zone.Uniq > 0) && ht.Count <MaximumSites)
            {
                SiteResource newSr = new SiteResource(true, 0, resource.SiteId, zone);
                // Default alias built from the id, so site 12 becomes "GW$12".
                newSr.Alias = "GW$" + resource.SiteId;
                newSr.ChannelKeyType = resource.ChannelKeyType;
                // With the DynamicAdd setting at "1", the new site is stored with AddChildChannels
                // on, matching how ZoneResource.AddToList sets AddChildSites.
                if (GWCommon.StringCompare(GenWatchSettings.GetSetting("DynamicAdd"), "1")) { newSr.AddChildChannels = true; }

                // The insert runs before the table is touched, so a failed Add leaves ht and sr
                // unchanged.
                if (!newSr.Add(string.Empty)) { return false; }
                ht.Add(newSr.GetResourceKeyString(), newSr);
                sr = newSr;
                wasAdded = true;
                return true;
            }
            return false;
        }
        #endregion

        #region Packets
        /// <summary>
        /// Looks the site up under the same four-part key as AddToList and appends its alias,
        /// latitude, longitude and coverage radius as decoder fields, with numbers formatted by
        /// Double.ToString. Returns false and adds nothing when no site matches.
        /// </summary>
        public static Boolean AddAliasInfo(ResourceObject resource, Hashtable siteList, ref GenWatch3DataPacket apacket)
        {
            if (!siteList.Contains(resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId + "-" + resource.SiteId)) { return false; }
            SiteResource mySite = (SiteResource)siteList[resource.WACNId + "-" + resource.SystemId + "-" + resource.ZoneId + "-" + resource.SiteId];
            apacket.Decoder.Fields.Add("Site Alias", mySite.Alias);
            apacket.Decoder.Fields.Add("Site Latitude", mySite.Latitude.ToString());
            apacket.Decoder.Fields.Add("Site Longitude", mySite.Longitude.ToString());
            apacket.Decoder.Fields.Add("Site Coverage Radius", mySite.CoverageRadius.ToString());
            return true;
        }
        #endregion

        #region Other Methods
        /// <summary>
        /// Unknown and any value outside the enum fall through to "Unknown".
        /// </summary>
        public static string GetBandwidthDesignationString(BandwidthDesignations bandwidthDesignation)
        {
            switch (bandwidthDesignation)
            {
                case BandwidthDesignations.NarrowEuropeEtsi:
                    return "Narrow Europe (ETSI)";
                case BandwidthDesignations.NarrowUsa:
                    return "Narrow USA";
                case BandwidthDesignations.Wide:
                    return "Wide";
                default:
                    return "Unknown";
            }
        }
        #endregion
        
        #region Events
        /// <summary>
        /// Handler for the parent zone's OnDeleted; resource is the zone raising it, and its
        /// StartDuration and EndDuration bracket the work. Silent is set first, so the site's
        /// deletion reaches OnDeleted listeners without sending its own delete statement.
        /// </summary>
        private void MyZone_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            resource.StartDuration(false);
            if (IsModuleInstance)
            {
                Silent = true;
                Delete(windowsPrincipal);
            }
            resource.EndDuration();
        }
        #endregion

        /// <summary>
        /// Only an upper bound is checked. P25 and the second listed system type allow ids up to
        /// 255, every other type allows up to 16777215, and negative ids pass. For example, P25
        /// with site id 300 returns false, with a message naming 300, the type and 255; within
        /// range the error is empty and the result is true.
        /// </summary>
        public static bool ValidateSiteId(SystemResource.SystemTypes type, int siteId, out string validationError)
        {
            var maxSiteId = 0;
            switch (type)
            {
                case GenWatchHelper.AliasHelper.SystemResource.SystemTypes.P25:
                    maxSiteId = 255;
                    break;
                case GenWatchHelper.AliasHelper.SystemResource.SystemTypes.ZENTATRO:
                    maxSiteId = 255;
                    break;
                default:
                    maxSiteId = 16777215;
                    break;
            }

            validationError = siteId <= maxSiteId ? string.Empty :
                string.Format("Packet site Id:{0} exceeded {1}" + "maximum site Id:{2}",
                siteId,
                type.ToString(),
                maxSiteId);

            return string.IsNullOrEmpty(validationError);
        }

        /// <summary>
        /// GetChannelKeyTypeByKeyTypeText compares against these texts, so both methods must change
        /// together.
        /// </summary>
        public static string GetChannelKeyTypeText(ChannelKeyTypes keyType)
        {
            switch (keyType)
            {
                case ChannelKeyTypes.Frequency:
                    return "Frequency";
                case ChannelKeyTypes.Position:
                    return "Position";
                case ChannelKeyTypes.Unknown:
                    return "Unknown";
                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Any text that matches neither the Frequency text nor the Position text returns Unknown.
        /// </summary>
        public static ChannelKeyTypes GetChannelKeyTypeByKeyTypeText(string keyTypeText)
        {
            if (GWCommon.StringCompare(keyTypeText, GetChannelKeyTypeText(ChannelKeyTypes.Frequency)))
            {
                return ChannelKeyTypes.Frequency;
            }
            else if (GWCommon.StringCompare(keyTypeText, GetChannelKeyTypeText(ChannelKeyTypes.Position)))
            {
                return ChannelKeyTypes.Position;
            }
            return ChannelKeyTypes.Unknown;
        }
    }
}
