/*
 * Models one radio channel of a site and keeps it in step with a database table, a hashtable cache
 * and decoded packets. Each channel gets an integer key from its frequency or its position, chosen
 * by the parent site's ChannelKeyType; that key plus the site's WACN, system, zone and site ids
 * forms the string that caches are indexed by. LoadList and Reload fill channels from database
 * views. AddToList merges what a packet reports into a cached channel, or creates and inserts a
 * new one. Add, Update and Delete write to the database only for module instances; other instances
 * just record a pending state. Instances subscribe to their site's OnDeleted so that deleting a
 * site cascades to its channels.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using GenWatchPacketClasses;

namespace GenWatchHelper.AliasHelper
{
    /// <summary>
    /// A channel owned by a SiteResource. The site must be set before Number or Frequency, because
    /// both setters read the site's key type to refresh the channel key.
    /// </summary>
    public class ChannelResource : SystemResourceBase
    {
        #region Enumerations

        public enum ChannelAccessTypes
        {
            Unknown,            // integer value: 0
            FDMA,               // integer value: 1
            TDMA                // integer value: 2
        }

        #endregion

        /// <summary>
        /// Defaults to one slot, which ChannelAccessType reports as FDMA until a slot count is
        /// loaded or reported.
        /// </summary>
        private int _slotCount = 1;

        /// <summary>
        /// Backing field for MySite. Dispose reads it directly so that it can unsubscribe from the
        /// site without going through the setter.
        /// </summary>
        private SiteResource mMySite;
        /// <summary>
        /// Integer identity of the channel within its site. The Frequency and Number setters keep
        /// it in step for Frequency and Position keyed sites. Reload and SetPropertyValues
        /// overwrite it with a stored value.
        /// </summary>
        private int _key;
        /// <summary>
        /// Both frequencies start at the same 1e+08 value that AddToList uses as its lower bound
        /// for a usable frequency.
        /// </summary>
        private double _frequency = 1e+08;
        private double _rxFrequency = 1e+08;
        private int _number;
        private bool _controlChannel;
        private bool _voice;
        private bool _data;
        private bool _dataRevert;
        private bool _voc;
        private bool _offline;
        private int _ribtib;
        private int _trib;
        private bool _failsoft;

        #region Class Properties

        /// <summary>
        /// Replacing the site moves the OnDeleted subscription from the old site to the new one.
        /// For module instances the new value must be non-null, since its Uniq is read.
        /// </summary>
        public SiteResource MySite
        {
            get { return (this.mMySite); }
            set
            {
                // Unsubscribes under the same conditions used to subscribe, so only sites with a
                // nonzero Uniq ever hold this handler.
                if ((this.IsModuleInstance) && (this.mMySite != null) && (this.mMySite.Uniq != 0))
                    this.mMySite.OnDeleted -= MySite_OnDeleted;
                this.mMySite = value;
                // Sites with Uniq 0 are never subscribed, so a site that is not yet stored cannot
                // cascade a delete to this channel.
                if ((this.IsModuleInstance) && (this.mMySite.Uniq != 0))
                    this.mMySite.OnDeleted += MySite_OnDeleted;
            }
        }

        public int SlotCount
        {
            get { return (this._slotCount); }
            set { this._slotCount = value; }
        }

        public int Key
        {
            get { return (this._key); }
        }

        /// <summary>
        /// Derived from SlotCount rather than stored. One slot gives FDMA, two or four give TDMA,
        /// and anything else (for example 3 or 0) gives Unknown.
        /// </summary>
        public ChannelResource.ChannelAccessTypes ChannelAccessType
        {
            get
            {
                switch (this._slotCount)
                {
                    case 1:
                        return (ChannelResource.ChannelAccessTypes.FDMA);
                    case 2:
                    case 4:
                        return (ChannelResource.ChannelAccessTypes.TDMA);
                    default:
                        return (ChannelResource.ChannelAccessTypes.Unknown);
                }
            }
        }

        /// <summary>
        /// Setting the frequency re-derives the key when the site is keyed by frequency.
        /// Convert.ToInt32 rounds to the nearest integer and throws OverflowException above
        /// int.MaxValue.
        /// </summary>
        public double Frequency
        {
            get { return (this._frequency); }
            set
            {
                this._frequency = value;
                // The exception is thrown after the field is already assigned, so callers must set
                // MySite first.
                if (this.MySite == null)
                    throw new System.Exception("Parent not instanced");
                if (this.MySite.ChannelKeyType == SiteResource.ChannelKeyTypes.Frequency)
                    this._key = System.Convert.ToInt32(this._frequency);
            }
        }

        /// <summary>
        /// The receive frequency is stored only and never feeds the key, but a site is still
        /// required.
        /// </summary>
        public double RxFrequency
        {
            get { return (this._rxFrequency); }
            set
            {
                this._rxFrequency = value;
                if (this.MySite == null)
                    throw new System.Exception("Parent not instanced");
            }
        }

        /// <summary>
        /// Setting the position re-derives the key when the site is keyed by position. For example,
        /// Number = 7 on a Position site gives Key 7.
        /// </summary>
        public int Number
        {
            get { return (this._number); }
            set
            {
                this._number = value;
                if (this.MySite == null)
                    throw new System.Exception("Parent not instanced");
                if (this.MySite.ChannelKeyType == SiteResource.ChannelKeyTypes.Position)
                    this._key = this._number;
            }
        }

        public bool ControlChannel
        {
            get { return (this._controlChannel); }
            set { this._controlChannel = value; }
        }

        public bool Voice
        {
            get { return (this._voice); }
            set { this._voice = value; }
        }

        public bool Data
        {
            get { return (this._data); }
            set { this._data = value; }
        }

        public bool DataRevert
        {
            get { return (this._dataRevert);}
            set { this._dataRevert = value;}
        }

        public bool VOC
        {
            get { return (this._voc); }
            set { this._voc = value; }
        }

        public bool Offline
        {
            get { return (this._offline); }
            set { this._offline = value; }
        }

        public int RIBTIB
        {
            get { return (this._ribtib); }
            set { this._ribtib = value; }
        }

        public int TRIB
        {
            get { return (this._trib); }
            set { this._trib = value; }
        }

        public bool Failsoft
        {
            get { return (this._failsoft); }
            set { this._failsoft = value; }
        }

        #endregion Class Properties

        /// <summary>
        /// Sets MySite first because the Number and Frequency setters throw without it. The
        /// explicit key choice afterwards also covers sites whose key type is Unknown: they fall
        /// back to the position number.
        /// </summary>
        public ChannelResource( bool isModuleInstance, int uniq, int number, int frequency, SiteResource mySite)
            : base(isModuleInstance, ResourceTypes.Channel, uniq)
        {
            this.Type = ResourceTypes.Channel;
            this.MySite = mySite;
            this.Number = number;
            this.Frequency = frequency;
            if (this.MySite.ChannelKeyType == SiteResource.ChannelKeyTypes.Frequency)
                this._key = frequency;
            else
                this._key = number;
        }

        #region Class Methods

        /// <summary>
        /// For module instances, inserts the channel row and takes the returned value as Uniq. Zero
        /// means failure and makes Add return false. Other instances only become PendingAdd.
        /// OnAdded is raised only when Add returns true.
        /// </summary>
        public override bool Add(string windowsPrincipal)
        {
            // validate basic field inputs from user
            if (!this.Validate_Add())
                return false;

            if (this.IsModuleInstance)
            {
                object retVal = null;
                try
                {
                    retVal = Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.Channels.Insert(this.MySite.Uniq, this.Frequency, this.Number, this.RxFrequency, this.ControlChannel,
                        this.Voice, this.Data, this.VOC, this.Offline, this.Alias, this.RIBTIB, this.TRIB, this.Failsoft, this.SlotCount, this.Key, this.DataRevert), windowsPrincipal);
                }
                catch (System.Data.SqlClient.SqlException sqlEx)
                {
                    // A duplicate row is not treated as a failure. The existing row's Uniq is
                    // looked up by site Uniq and channel key, and the channel is marked
                    // PendingReload so that its stored values can be read back.
                    if (sqlEx.Message.ToUpper().Contains("VIOLATION OF PRIMARY KEY CONSTRAINT"))
                    {
                        try
                        {
                            retVal = Database.ExecuteScalar(GwDatabase.Procedures.Resources.Channels.KeyBySiteKeyAndChannelKey(this.MySite.Uniq, this.Key));
                            this.Uniq = Convert.ToInt32(retVal);
                            this.PendingState = PendingStates.PendingReload;
                        }
                        catch (System.Data.SqlClient.SqlException)
                        {
                            // If the lookup also fails, Uniq ends up 0 below and Add returns
                            // false.
                            retVal = 0;
                        }
                    }
                    else
                        retVal = 0;
                }
                // Runs for every outcome of the insert: the returned id, the id found after a
                // duplicate, or 0 after an error.
                this.Uniq = System.Convert.ToInt32(retVal);
                if (this.Uniq == 0)
                    return (false);
            }
            else
                this.PendingState = PendingStates.PendingAdd;

            if (this.OnAdded != null)
                this.OnAdded(this, windowsPrincipal);
            return (true);
        }

        public override bool Update(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            // validate basic field inputs from user
            if (!this.Validate_Update())
                return false;

            if (this.IsModuleInstance)
            {
                // Unlike the insert, the update does not send Key, so changing the key of a stored
                // channel is not persisted here.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(GwDatabase.Procedures.Resources.Channels.Update(this.Uniq, this.Frequency, this.Number, this.RxFrequency,
                    this.ControlChannel, this.Voice, this.Data, this.VOC, this.Offline, this.Alias, this.RIBTIB, this.TRIB, this.Failsoft, this.SlotCount, this.DataRevert));
                // In batch mode the statement is only handed back through sql for the caller to
                // run, and success is reported without touching the database.
                if (batchQuery)
                    sql = sb.ToString();
                else
                {
                    // A statement that affects no rows counts as a failure, and OnUpdated is not
                    // raised.
                    if (Database.ExecuteNonQueryAs(sb.ToString(), windowsPrincipal) <= 0)
                        return (false);
                }
            }
            else
                this.PendingState = PendingStates.PendingUpdate;

            if (this.OnUpdated != null)
                this.OnUpdated(this, windowsPrincipal);
            return (true);
        }

        /// <summary>
        /// Follows the same batch and pending rules as Update. When Silent is set, a module
        /// instance skips the database entirely but still raises OnDeleted.
        /// </summary>
        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            // validate basic field inputs from user
            if (!this.Validate_Delete())
                return false;

            if (this.IsModuleInstance)
            {
                // MySite_OnDeleted sets Silent so that channels deleted through their site do not
                // issue their own delete statement.
                if (!this.Silent)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append(GwDatabase.Procedures.Resources.Channels.Delete(this.Uniq));
                    if (batchQuery)
                        sql = sb.ToString();
                    else
                    {
                        if (Database.ExecuteNonQueryAs(sb.ToString(), windowsPrincipal) <= 0)
                            return (false);
                    }
                }
            }
            else
                this.PendingState = PendingStates.PendingDelete;

            if (this.OnDeleted != null)
                this.OnDeleted(this, windowsPrincipal);
            return (true);
        }

        /// <summary>
        /// Reloads this channel by Uniq and reattaches it to its parent site, taken from the site
        /// list that the OnRequestList handler supplies. Returns false if there is no handler, no
        /// reader, no row, or the parent site is not in that list.
        /// </summary>
        public override bool Reload()
        {
            if (this.OnRequestList == null)
                return (false);

            // The site list is keyed the same way LoadList keys its siteList, so that the parent
            // site can be found by the values read from the row.
            Hashtable htParents = new Hashtable();
            this.OnRequestList(ResourceBase.ResourceTypes.Site, ref htParents);

            //set initial site hash table key values as empty strings
            var htSiteKey = string.Empty;
            var wacnId = string.Empty;
            var systemId = string.Empty;
            var zoneId = string.Empty;
            var siteId = string.Empty;

            System.Data.SqlClient.SqlDataReader odrResult = Database.ExecuteReader(GwDatabase.Views.Resources.Channels.FullByKey(Uniq));
            if (odrResult == null)
                return (false);

            if (odrResult.Read())
            {
                //format hash table key depending if this is module instance or not
                if (this.IsModuleInstance)
                {
                    wacnId = System.Convert.ToString(odrResult["WacnId"]);
                    systemId = System.Convert.ToString(odrResult["SystemId"]);
                    zoneId = ((System.Convert.ToInt32(odrResult["ZoneId"]))).ToString();
                    siteId = ((System.Convert.ToInt32(odrResult["siteId"]))).ToString();
                    // Module instances key sites by id path. For example, WacnId "A1", SystemId
                    // "2B", ZoneId 1 and siteId 3 give "A1-2B-1-3". Other instances use the site's
                    // Uniq alone.
                    htSiteKey = wacnId + "-" + systemId + "-" + zoneId + "-" + siteId;
                }
                else
                    htSiteKey = System.Convert.ToInt32(odrResult["SiteUniq"]).ToString();

                if (htParents.Contains(htSiteKey))
                {
                    // The site is assigned before Frequency and Number because their setters throw
                    // without one.
                    this.MySite = (SiteResource)htParents[htSiteKey];
                    this.Alias = System.Convert.ToString(odrResult["Alias"]);
                    this.Frequency = System.Convert.ToInt32(odrResult["Frequency"]);
                    this.RxFrequency = System.Convert.ToInt32(odrResult["RxFrequency"]);
                    this.Number = System.Convert.ToInt32(odrResult["Number"]);
                    this.ControlChannel = System.Convert.ToBoolean(odrResult["ControlChannel"]);
                    this.Voice = System.Convert.ToBoolean(odrResult["Voice"]);
                    this.Data = System.Convert.ToBoolean(odrResult["Data"]);
                    this.VOC = System.Convert.ToBoolean(odrResult["VOC"]);
                    this.Offline = System.Convert.ToBoolean(odrResult["Offline"]);
                    this.RIBTIB = System.Convert.ToInt32(odrResult["RIBTIB"]);
                    this.TRIB = System.Convert.ToInt32(odrResult["TRIB"]);
                    this.Failsoft = System.Convert.ToBoolean(odrResult["Failsoft"]);
                    this.SlotCount = System.Convert.ToInt32(odrResult["SlotCount"]);
                    // Set after the frequency and position setters, so the stored ChannelKey
                    // column wins over any key those setters derived.
                    this._key = System.Convert.ToInt32(odrResult["ChannelKey"]);
                    this.DataRevert = System.Convert.ToBoolean(odrResult["DataRevert"]);
                }
                else
                {
                    // The reader is disposed on each return path after it is opened.
                    odrResult.Dispose();
                    return (false);
                }
            }
            else
            {
                odrResult.Dispose();
                return (false);
            }
            odrResult.Dispose();
            return (true);
        }

        /// <summary>
        /// Undoes the subscription made by the MySite setter, so a disposed channel no longer
        /// deletes itself when its site is deleted.
        /// </summary>
        public override void Dispose()
        {
            if ((this.IsModuleInstance) && (this.mMySite != null))
                this.mMySite.OnDeleted -= MySite_OnDeleted;
            return;
        }

        /// <summary>
        /// A shallow copy that shares the same MySite object. The site's OnDeleted handler still
        /// points at the original instance, not at the copy.
        /// </summary>
        public ChannelResource GetCopy()
        {
            return ((ChannelResource) this.MemberwiseClone());
        }

        // Validate that all fields are valid prior to adding to database
        public override bool Validate_Add()
        {
            // Accepts every channel, so Add, Update and Delete never stop at validation.
            return (true);
        }

        // Validate that all fields are valid prior to updating to database
        public override bool Validate_Update()
        {
            return (true);
        }

        // Validate that all fields are valid prior to deleting to database
        public override bool Validate_Delete()
        {
            return (true);
        }

        /// <summary>
        /// Cache key for module instances: the site's id path followed by the channel key. For
        /// example, ids A1, 2B, 1 and 3 with Key 7 give "A1-2B-1-3-7". It assumes the whole site,
        /// zone, system and WACN chain is set.
        /// </summary>
        public override string GetResourceKeyString()
        {
            return (this.MySite.MyZone.MySystem.MyWACN.WACNId + "-" + this.MySite.MyZone.MySystem.SystemId + "-" + this.MySite.MyZone.Id + "-" + this.MySite.Id + "-" + this.Key);
        }

        public override RootNodeResource.RootNodeTypes  GetMyRootNodeType()
        {
            return (RootNodeResource.RootNodeTypes.CHANNELROOT);
        }

        /// <summary>
        /// Adds site identity fields plus every channel value. The channel keys match the names
        /// that SetPropertyValues reads back, with Number sent as POSITION.
        /// </summary>
        public override bool GetPropertyValuesList(ref NameValueCollection list)
        {
            base.GetPropertyValuesList(ref list);
            list.Add("WACNID", this.MySite.MyZone.MySystem.MyWACN.WACNId);
            list.Add("SYSTEMID", this.MySite.MyZone.MySystem.SystemId);
            list.Add("ZONEID", Convert.ToString(this.MySite.MyZone.Id));
            list.Add("SITEID", Convert.ToString(this.MySite.Id));
            list.Add("SITEUNIQ", Convert.ToString(this.MySite.Uniq));
            list.Add("FREQUENCY", Convert.ToString(this.Frequency));
            list.Add("RXFREQUENCY", Convert.ToString(this.RxFrequency));
            list.Add("POSITION", Convert.ToString(this.Number));
            list.Add("CONTROLCHANNEL", Convert.ToString(this.ControlChannel));
            list.Add("VOICE", Convert.ToString(this.Voice));
            list.Add("DATA", Convert.ToString(this.Data));
            list.Add("VOC", Convert.ToString(this.VOC));
            list.Add("OFFLINE", Convert.ToString(this.Offline));
            list.Add("RIBTIB", Convert.ToString(this.RIBTIB));
            list.Add("TRIB", Convert.ToString(this.TRIB));
            list.Add("FAILSOFT", Convert.ToString(this.Failsoft));
            list.Add("SLOTCOUNT", Convert.ToString(this.SlotCount));
            list.Add("KEY", Convert.ToString(this.Key));
            list.Add("DATAREVERT", Convert.ToString(this.DataRevert));
            return (true);
        }

        /// <summary>
        /// Applies a property list to the backing fields directly, so the key is not re-derived and
        /// no site is needed. KEY is taken as given. Every listed name except RXFREQUENCY must be
        /// present, or nothing is changed and false is returned.
        /// </summary>
        public override bool SetPropertyValues(NameValueCollection list)
        {           
            if (!base.SetPropertyValues(list))
                return (false);
            if (list["ALIAS"] == null)
                return (false);
            if (list["FREQUENCY"] == null)
                return (false);
            if (list["POSITION"] == null)
                return (false);
            if (list["CONTROLCHANNEL"] == null)
                return (false);
            if (list["VOICE"] == null)
                return (false);
            if (list["DATA"] == null)
                return (false);
            if (list["VOC"] == null)
                return (false);
            if (list["OFFLINE"] == null)
                return (false);
            if (list["RIBTIB"] == null)
                return (false);
            if (list["TRIB"] == null)
                return (false);
            if (list["FAILSOFT"] == null)
                return (false);
            if (list["SLOTCOUNT"] == null)
                return (false);
            if (list["KEY"] == null)
                return (false);
            if (list["DATAREVERT"] == null)
                return (false);

            this.Alias = list["ALIAS"];
            // Frequencies are parsed as integers, so a value such as "851.5" throws
            // FormatException instead of being accepted.
            this._frequency = System.Convert.ToInt32(list["FREQUENCY"]);
            // RXFREQUENCY is not checked above. A missing value reaches Convert.ToInt32 as a null
            // string, which converts to 0.
            this._rxFrequency = System.Convert.ToInt32(list["RXFREQUENCY"]);     
            this._number = System.Convert.ToInt32(list["POSITION"]);
            this._controlChannel = System.Convert.ToBoolean(list["CONTROLCHANNEL"]);
            this._voice = System.Convert.ToBoolean(list["VOICE"]);
            this._data = System.Convert.ToBoolean(list["DATA"]);
            this._voc = System.Convert.ToBoolean(list["VOC"]);
            this._offline = System.Convert.ToBoolean(list["OFFLINE"]);
            this._ribtib = System.Convert.ToInt32(list["RIBTIB"]);
            this._trib = System.Convert.ToInt32(list["TRIB"]);
            this._failsoft = System.Convert.ToBoolean(list["FAILSOFT"]);
            this._slotCount = System.Convert.ToInt32(list["SLOTCOUNT"]);
            this._key = System.Convert.ToInt32(list["KEY"]);
            this._dataRevert = System.Convert.ToBoolean(list["DATAREVERT"]);
            var windowsPrincipal = string.Empty;
            if (list["WINDOWSPRINCIPAL"] != null)
                windowsPrincipal = System.Convert.ToString(list["WINDOWSPRINCIPAL"]);
            // Only module instances persist the new values. Other instances just keep them in
            // memory.
            if (this.IsModuleInstance)
                if (!this.Update(windowsPrincipal))
                    return (false);
            return (true);
        }

        /// <summary>
        /// Header text made from position, frequency and alias. For example, Number 3, Frequency
        /// 851012500 and Alias "North" give "3. 851012500 (North)". Without an alias the text is
        /// "3. 851012500".
        /// </summary>
        public override string GetDisplayValue()
        {

            //Added for the ALIAS display in the header.
            var Value = string.Empty;
            if (!string.IsNullOrEmpty(this.Alias))
                Value = (this.Number + ". " + this.Frequency + " (" + this.Alias + ")");
            else
                Value = (this.Number + ". " + this.Frequency);

            return (Value);
        }

        #endregion


        #region Event Handling

        /// <summary>
        /// Handler subscribed on the parent site. The resource passed in is the deleted site, and
        /// its duration calls bracket this channel's cascaded delete.
        /// </summary>
        private void MySite_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            resource.StartDuration(false);

            // modules that require raw table access cannot hit the database, this must be done in the creating process
            if (this.IsModuleInstance)
            {
                // Silent makes Delete skip the database statement while still raising OnDeleted,
                // so listeners can drop the channel.
                this.Silent = true;
                this.Delete(windowsPrincipal);
            }

            resource.EndDuration();
        }
        #endregion Event Handling

        #region Class Methods

        /// <summary>
        /// Rebuilds ht from the full channels view. It keeps only rows whose site key, built as in
        /// Reload, appears in siteList. Module instances are keyed by GetResourceKeyString, other
        /// instances by GetUniqKeyString. Two rows that produce the same key make Hashtable.Add
        /// throw.
        /// </summary>
        public static bool LoadList(bool isModuleInstance, Hashtable siteList, ref Hashtable ht)
        {
            ht.Clear();

            var wacnId = string.Empty;
            var systemId = string.Empty;
            var zoneId = string.Empty;
            var siteId = string.Empty;

            System.Data.SqlClient.SqlDataReader reader = (System.Data.SqlClient.SqlDataReader)Database.ExecuteReader(GwDatabase.Views.Resources.Channels.Full());
            if (reader == null)
                return (false);

            while (reader.Read())
            {
                var htSiteKey = string.Empty;
                if (isModuleInstance)
                {
                    wacnId = System.Convert.ToString(reader["WacnId"]);
                    systemId = System.Convert.ToString(reader["SystemId"]);
                    zoneId = ((System.Convert.ToInt32(reader["ZoneId"]))).ToString();
                    siteId = ((System.Convert.ToInt32(reader["siteId"]))).ToString();
                    htSiteKey = wacnId + "-" + systemId + "-" + zoneId + "-" + siteId;
                }
                else
                    htSiteKey = System.Convert.ToInt32(reader["SiteUniq"]).ToString();
                if (siteList.Contains(htSiteKey))
                {
                    // The constructor needs the site before any setter runs. Frequency and Number
                    // are then set again through their setters, which re-derive the same key.
                    ChannelResource cr = new ChannelResource(isModuleInstance, System.Convert.ToInt32(reader["Uniq"]), System.Convert.ToInt32(reader["Number"]),
                        System.Convert.ToInt32(reader["Frequency"]),(SiteResource)siteList[htSiteKey] );
                    cr.Frequency = System.Convert.ToInt32(reader["Frequency"]);
                    cr.Number = System.Convert.ToInt32(reader["Number"]);
                    cr.RxFrequency = System.Convert.ToInt32(reader["RxFrequency"]);
                    cr.Alias = System.Convert.ToString(reader["Alias"]);
                    cr.ControlChannel = System.Convert.ToBoolean(reader["ControlChannel"]);
                    cr.Voice = System.Convert.ToBoolean(reader["Voice"]);
                    cr.Data = System.Convert.ToBoolean(reader["Data"]);
                    cr.VOC = System.Convert.ToBoolean(reader["VOC"]);
                    cr.Offline = System.Convert.ToBoolean(reader["Offline"]);
                    cr.RIBTIB = System.Convert.ToInt32(reader["RIBTIB"]);
                    cr.TRIB = System.Convert.ToInt32(reader["TRIB"]);
                    cr.Failsoft = System.Convert.ToBoolean(reader["Failsoft"]);
                    cr.SlotCount = System.Convert.ToInt32(reader["SlotCount"]);
                    cr.DataRevert = System.Convert.ToBoolean(reader["DataRevert"]);
                    if (isModuleInstance)
                        ht.Add(cr.GetResourceKeyString(), cr);
                    else
                        ht.Add(cr.GetUniqKeyString(), cr);
                }
            }
            reader.Dispose();
            return (true);
        }

        /// <summary>
        /// Merges one decoded packet resource into the site's channel cache and reports the channel
        /// through cr. Returns false when the packet cannot identify a channel, when creating a new
        /// channel is not allowed, or when the save fails. wasAdded tells whether a new channel was
        /// created.
        /// </summary>
        public static bool AddToList(ResourceObject resource, SiteResource site, ref Hashtable htChannels, ref ChannelResource cr, ref bool wasAdded, ref bool wasChanged, ref string sql, bool batchQuery)
        {
            wasAdded = false;
            if (site.ChannelKeyType == SiteResource.ChannelKeyTypes.Unknown)
                return (false);
            // A channel must be identifiable by the site's key type. Frequency sites need a
            // frequency above 1e+08, and Position sites need a position of at least 1.
            if (site.ChannelKeyType == SiteResource.ChannelKeyTypes.Frequency && resource.Frequency <= 1e+08 ||
                site.ChannelKeyType == SiteResource.ChannelKeyTypes.Position && resource.ChannelPosition <= 0)
                return (false);
            // satellite receiver related frequencies are not stored
            if (resource.SatelliteReceiverId >= 0)
            {
                return false;
            }

            // The lookup uses resource.ChannelKey, while new channels are stored under
            // GetResourceKeyString. Both must produce the same string for a later packet to find
            // the channel.
            var key = resource.ChannelKey;
            if (htChannels.Contains(key))
            {
                wasAdded = false;
                cr = (ChannelResource)htChannels[key];
                wasChanged = false;
                // A frequency change is applied only on Position sites. On Frequency sites the
                // frequency is the key itself, so a different frequency is a different channel.
                if (site.ChannelKeyType == SiteResource.ChannelKeyTypes.Position)
                {
                    if (resource.Frequency > 1e+08 && resource.Frequency != cr.Frequency)
                    {
                        cr.Frequency = resource.Frequency;
                        wasChanged = true;
                    }
                    if (resource.RxFrequency > 1e+08 && resource.RxFrequency != cr.RxFrequency)
                    {
                        cr.RxFrequency = resource.RxFrequency;
                        wasChanged = true;
                    }
                }
                // A slot count of -1 means the packet did not report one, so the stored count is
                // kept.
                if (resource.SlotCount > -1 && cr.SlotCount != resource.SlotCount)
                {
                    cr.SlotCount = resource.SlotCount;
                    wasChanged = true;
                }
                // Capability flags only ever turn on here and are never cleared by a packet. Voice
                // is not enabled on a DataRevert channel. For example, Voice false with DataRevert
                // true stays Voice false even when the packet reports voice.
                if (cr.Voice == false && resource.Voice)
                {
                    if (cr.DataRevert == false)
                    {
                        cr.Voice = true;
                        wasChanged = true;
                    }
                }
                if (cr.ControlChannel == false && resource.ControlChannel)
                {
                    cr.ControlChannel = true;
                    wasChanged = true;
                }
                if (cr.Data == false && resource.RadioData)
                {
                    cr.Data = true;
                    wasChanged = true;
                }
                // DataRevert and Voice are kept exclusive: becoming a DataRevert channel switches
                // Voice off.
                if (cr.DataRevert == false && resource.DataRevert)
                {
                    cr.DataRevert = true;
                    if ( cr.Voice )
                        cr.Voice = false;

                    wasChanged = true;
                }
                // Only a real change causes a save. In batch mode the save produces the statement
                // in sql, with an empty principal.
                if (wasChanged)
                    return (cr.Update(ref sql, batchQuery, ""));
                return (true);
            }
            // A new channel is created only if the site allows child channels, is already stored
            // (Uniq above 0), and the cache holds fewer than MaximumChannels entries.
            if (site.AddChildChannels == true && site.Uniq > 0 && htChannels.Count < MaximumChannels)
            {
                ChannelResource newCr = new ChannelResource(true, 0, resource.ChannelPosition, System.Convert.ToInt32(resource.Frequency), site);
                // Frequency sites have already been rejected at or below 1e+08, so this floor only
                // affects Position sites, where the key stays the position.
                if (newCr.Frequency < 1e+08)
                    newCr.Frequency = 1e+08;
                if (resource.RxFrequency > 1e+08)
                    newCr.RxFrequency = resource.RxFrequency;
                // Default alias built from the channel key. For example, key 7 gives "GW$7".
                newCr.Alias = "GW$" + newCr.Key;
                newCr.ControlChannel = resource.ControlChannel;
                newCr.Data = resource.RadioData;
                newCr.DataRevert = resource.DataRevert;
                if (newCr.DataRevert)
                    newCr.Voice = false;
                else
                    newCr.Voice = resource.Voice;
                if (resource.SlotCount > -1)
                    newCr.SlotCount = resource.SlotCount;
                else newCr.SlotCount = 1;
                // These TRBO system types always get two slots, overriding any reported or default
                // count.
                if (GWCommon.StringCompare(resource.SystemType, "TRBO") || GWCommon.StringCompare(resource.SystemType, "TRBO_IPSC") || GWCommon.StringCompare(resource.SystemType, "TRBO_CAPACITY_PLUS"))
                    newCr.SlotCount = 2;

                // Add("") inserts the channel row, or finds the existing one on a duplicate. Only
                // a successful add places the channel in the cache.
                if (newCr.Add("") == false)
                    return (false);
                htChannels.Add(newCr.GetResourceKeyString(), newCr);
                wasAdded = true;
                cr = newCr;
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Finds a cached channel on the same WACN, system, zone and site whose frequency equals
        /// the packet's previous frequency. It scans every entry and returns the first match's
        /// cache key, or an empty string if none match. Hashtable order is not defined, so with
        /// several matches the one returned is not fixed.
        /// </summary>
        private static string GetChannelKeyByPreviousFrequency(System.Collections.Hashtable htChannels, ResourceObject resource)
        {
            var channelResources = htChannels.Values.Cast<ChannelResource>()
                .Where(channel => channel.MySite.MyZone.MySystem.MyWACN.WACNId == resource.WACNId
                       && channel.MySite.MyZone.MySystem.SystemId == resource.SystemId
                       && channel.MySite.MyZone.Id == resource.ZoneId
                       && channel.MySite.Id == resource.SiteId
                       && channel.Frequency == resource.PreviousFrequency);
            var channelResourcesList = channelResources.ToList();
            return channelResourcesList.Count > 0 ? channelResourcesList[0].GetResourceKeyString() : string.Empty;
        }

        /// <summary>
        /// Copies channel details onto the packet's decoded fields. Frequency, position and key are
        /// added only when the decoder has not already set them. Without a known channel, only the
        /// slot count is reported, defaulting to "1". The method always returns true.
        /// </summary>
        public static bool AddAliasInfo(ResourceObject resource, ChannelResource channelResource, ref GenWatch3DataPacket apacket)
        {
            //channel key alias and type (FDMA/TDMA)
            if (resource.ChannelKeyType != SiteResource.ChannelKeyTypes.Unknown)
            {
                if (channelResource != null)
                {
                    apacket.Decoder.Fields.Add("Frequency Alias", channelResource.Alias);
                    if (apacket.Decoder.Fields["Frequency"] == null)
                        apacket.Decoder.Fields.Add("Frequency", channelResource.Frequency.ToString());
                    if (apacket.Decoder.Fields["Channel Position"] == null)
                        apacket.Decoder.Fields.Add("Channel Position", channelResource.Number.ToString());
                    if (apacket.Decoder.Fields["Channel Key"] == null)
                        apacket.Decoder.Fields.Add("Channel Key", channelResource.Key.ToString());
                    apacket.Decoder.Fields.Add("Channel Access Type", channelResource.ChannelAccessType.ToString());
                    apacket.Decoder.Fields.Add("Channel Slots", channelResource.SlotCount.ToString());
                }
                else // slot count defaults to 1
                {
                    if (resource.ChannelPosition > 0 || resource.Frequency > 0)
                    {
                        if (resource.SlotCount > -1)
                            apacket.Decoder.Fields.Add("Channel Slots", resource.SlotCount.ToString());
                        else
                            apacket.Decoder.Fields.Add("Channel Slots", "1");
                    }
                }
            }
            // Fallback when no Channel Key field exists yet: the packet's own position or
            // frequency is used as the key, depending on the key type and only when that value is
            // positive.
            if (resource.ChannelKeyType != SiteResource.ChannelKeyTypes.Unknown && apacket.Decoder.Fields["Channel Key"] == null)
            {
                if (resource.ChannelKeyType == SiteResource.ChannelKeyTypes.Position && resource.ChannelPosition > 0)
                    apacket.Decoder.Fields.Add("Channel Key", resource.ChannelPosition.ToString());
                else if (resource.ChannelKeyType == SiteResource.ChannelKeyTypes.Frequency && resource.Frequency > 0)
                    apacket.Decoder.Fields.Add("Channel Key", resource.Frequency.ToString());
            }
            return (true);
        }

        /// <summary>
        /// A previous frequency of 0 means none was reported. Otherwise the matching channel's
        /// alias and position are added to the packet.
        /// </summary>
        public static bool AddPreviousFrequencyInfo(ResourceObject resource, System.Collections.Hashtable htChannels, ref GenWatch3DataPacket apacket)
        {
            // found previous frequency alias mapping
            if (resource.PreviousFrequency != 0)
            {
                var channelKey = GetChannelKeyByPreviousFrequency(htChannels, resource);
                if (!string.IsNullOrEmpty(channelKey))
                {
                    var channelResource = (ChannelResource)htChannels[channelKey];
                    apacket.Decoder.Fields.Add("Previous Frequency Alias", channelResource.Alias);
                    if (apacket.Decoder.Fields["Previous Channel Position"] == null)
                        apacket.Decoder.Fields.Add("Previous Channel Position", channelResource.Number.ToString());
                }
            }
            return (true);
        }

        /// <summary>
        /// Builds a throwaway SystemResource just to read MaxChannelPosition for the given system
        /// type. A position equal to the maximum passes. For example, with a maximum of 30,
        /// position 31 fails with "Packet channel position:31 exceeded maximum channel
        /// position:30".
        /// </summary>
        public static bool ValidateChannelPosition(SystemResource.SystemTypes systemType, int channelPosition, out string validationError)
        {
            var systemResource = new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty));
            systemResource.SystemType = systemType;
            validationError = channelPosition <= systemResource.MaxChannelPosition
                                  ? string.Empty
                                  : ("Packet channel position:" + channelPosition
                                     + " exceeded maximum channel position:"
                                     + systemResource.MaxChannelPosition);
            // Success is signalled by an empty error string, so the return value and
            // validationError always agree.
            return string.IsNullOrEmpty(validationError);
        }

        #endregion Class Methods
    }
}
