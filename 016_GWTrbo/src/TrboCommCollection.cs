/*
 * Keeps the module's list of Trbo connections and decides which configured connections may load
 * under the machine's licence limits. GetSettings stops and empties the list, then reads every
 * enabled connection from the database. It checks each one against the total, site, RF, RDAC and
 * IP quotas and the licensed WACN/system pairs, and adds an XNL_Conn or IP_Conn for each that
 * passes. StartConnections then starts the enabled entries. ReloadConnection swaps out a single
 * connection by name using the same licence and source rules but none of the quotas. ProcessISW
 * hands incoming ISW requests to the matching connection's queue, or replies at once with
 * INVALID_TARGET_SITE on GenericPacketsOut.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using GenWatchHelper;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;
using GenWatchPacketClasses;
using System.Diagnostics;
using GenWatchTools;
using GW_Trbo.Properties;
using System.Threading;
using System.Reflection;
using Genesis.Collections;
using GenWatchHelper.AliasHelper;

namespace GW_Trbo
{
    /// <summary>
    /// A typed list of TrboConnection objects built on CollectionBase. Removing an entry through
    /// Remove or Dispose also disposes the connection, so the list owns its entries.
    /// </summary>
    public class TrboCommCollection : CollectionBase, IDisposable
    {
        private LicenseInfrastructure LicenseInf;
		
        #region Member Variables
        private int maxConnections;
        /// <summary>
        /// Stays "0" until GetSettings stores the module ID. ReloadConnection reads its settings
        /// under whatever value is held here.
        /// </summary>
        private string ModuleID = "0";
        private int maxIpConnections;
        private int maxRdacConnections;
        private int maxRfConnections;
        private int lcpSiteLicenses;
        private bool mDatabaseDown;
        /// <summary>
        /// Holds the licensed entries: either "ALL" in the first slot, or strings of the form
        /// wacn-system. ValidateSystemID reads it.
        /// </summary>
        private ArrayList _wacnsAndSystemIDs;		
        private System.Diagnostics.EventLog alog;
        /// <summary>
        /// The shared outbound queue. New connections are built with it, and log events, GUI
        /// notifications and ISW status replies are all enqueued on it.
        /// </summary>
        public Genesis.Collections.ThreadQueue GenericPacketsOut;
        #endregion

        #region Properties
        public bool DatabaseDown
        {
            get
            {
                return mDatabaseDown;
            }

            set
            {
                if (mDatabaseDown != value)
                {
                    mDatabaseDown = value;
                }
            }
        }

        public TrboConnection this[int index]
        {
            get
            {
                return (TrboConnection)List[index];
            }

            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Looks entries up by Alias. The getter returns the first match or null, while the setter
        /// replaces every entry that has that alias.
        /// </summary>
        public TrboConnection this[string name]
        {
            get
            {
                for (int i = 0; i < List.Count; i++)
                {
                    TrboConnection conn = (TrboConnection)List[i];

                    if (conn.Alias == name)
                    {
                        return conn;
                    }
                }

                return null;
            }

            set
            {
                for (int i = 0; i < List.Count; i++)
                {
                    TrboConnection r = (TrboConnection)List[i];

                    if (r.Alias == name)
                    {
                        List[i] = value;
                    }
                }
            }
        }

        /// <summary>
        /// The getter only considers entries whose system and zone both match. Among those, an IPSC
        /// or Linked Capacity Plus entry matches any site, while other sources must also match the
        /// site, and the first match in list order wins. For example, a request for site 5 returns
        /// an IPSC entry on site 1 if that entry comes first. The setter is stricter: it replaces
        /// only the first entry whose source is not NONE and whose system, zone and site all match.
        /// </summary>
        public TrboConnection this[UInt16 pSystemID, int pZoneID, int pSiteID]
        {
            get
            {
                for (int i = 0; i < List.Count; i++)
                {
                    TrboConnection conn = (TrboConnection)List[i];

                    if (conn.SystemID == pSystemID && conn.ZoneID == pZoneID)
                    {
                        if (conn.Source == TrboConnection.Sources.IPSC || conn.Source == TrboConnection.Sources.LinkedCapacityPlus)
                        {
                            return conn;
                        }

                        if (conn.SiteID == pSiteID)
                        {
                            return conn;
                        }
                    }
                }

                return null;
            }

            set
            {
                for (int i = 0; i < List.Count; i++)
                {
                    TrboConnection r = (TrboConnection)List[i];

                    if (r.Source != TrboConnection.Sources.NONE && r.SystemID == pSystemID && r.ZoneID == pZoneID && r.SiteID == pSiteID)
                    {
                        List[i] = value;
                        break;
                    }
                }
            }
        }

        public int Count
        {
            get
            {
                return List.Count;
            }
        }
        #endregion
		
        /// <summary>
        /// Keeps the references it is given. The licence object is later handed to each connection
        /// as it starts.
        /// </summary>
        public TrboCommCollection(ref LicenseInfrastructure licenseInf, ref ThreadQueue aQueue, ref EventLog aLog, ArrayList wacnsAndSystemIDs)
        {
            LicenseInf = licenseInf;
            this._wacnsAndSystemIDs = wacnsAndSystemIDs;
            this.alog = aLog;
            this.GenericPacketsOut = aQueue;
        }

        /// <summary>
        /// Removes entries from the end so the indexes of the remaining entries do not shift during
        /// the loop. Each Remove also disposes its connection.
        /// </summary>
        public void Dispose()
        {
            while (List.Count > 0)
            {
                TrboConnection r2c = (TrboConnection)List[List.Count - 1];
                Remove(r2c);
            }
        }

        public void Add(TrboConnection r2c)
        {
            List.Add(r2c);
        }

        /// <summary>
        /// Ignores null and connections not in the list. Anything else is detached and then
        /// disposed.
        /// </summary>
        public void Remove(TrboConnection r2c)
        {
            if (r2c != null && List.Contains(r2c))
            {
                List.Remove(r2c);
                r2c.Dispose();
            }
        }

        /// <summary>
        /// Replaces the connection named pName with one loaded from the settings stored under
        /// newName. The old connection is stopped if running, disposed and removed even when the
        /// new one then fails to load. Returns false when no setting exists, the system is not
        /// licensed or the source is unknown. The quotas that GetSettings checks are not applied
        /// here.
        /// </summary>
        public bool ReloadConnection(string pName, string newName)
        {
            TrboConnection r2c = this[pName];

            if (r2c != null)
            {
                if (r2c.Enabled && r2c.Started)
                {
                    r2c.Stop();
                }

                r2c.Dispose();
                Remove(r2c);
            }

            // Load and start any Trbo connections in the database.
            ModuleSettingsHelper.Setting connection = null;

            ModuleSettingsHelper.Setting.ReadSetting(0, ModuleID, 0, "Connection", newName, true, ref connection);

            if (connection == null)
            {
                return false;
            }

            string systemId = connection.GetChildSettingValue("SystemID");
            string wacnId = connection.GetChildSettingValue("WacnID");

            if (!ValidateSystemID(wacnId, systemId))
            {
                GWCommon.LogEvent(ref this.GenericPacketsOut, alog, SysLogPacket.SysLogLevels.Error, "GW_Trbo", "GW_Trbo->Load Trbo Connections", "This machine is not licensed for System ID " + systemId + ".  The Trbo connection for this System ID was not loaded.");
                return false;
            }

            // The Source value picks the class: RF control stations use XNL_Conn, and the four
            // IP-based sources share IP_Conn.
            TrboConnection.Sources source = (TrboConnection.Sources)Convert.ToInt32(connection.GetChildSettingValue("Source"));

            switch (source)
            {
                case TrboConnection.Sources.RfControlStation:

                    XNL_Conn xnl = new XNL_Conn(ref this.GenericPacketsOut);
                    Add(xnl);
                    break;

                case TrboConnection.Sources.IPSC:
                case TrboConnection.Sources.CapacityPlus:
                case TrboConnection.Sources.ConnectPlus:
                case TrboConnection.Sources.LinkedCapacityPlus:

                    IP_Conn ip = new IP_Conn(ref this.GenericPacketsOut, source);
                    Add(ip);

                    break;

                default:
                    return false;
            }

            // Add appended the new connection, so it is the last entry and its Index is Count - 1.
            r2c = this[Count - 1];
            r2c.ModuleID = ModuleID;
            r2c.Index = Count - 1;
            r2c.Alias = newName;
            r2c.SetConnectionSettings(connection);

            // The format option is looked up by the system ID written in uppercase hex, e.g.
            // SystemID 300 gives "12C".
            r2c.IdFormatOption = r2c.RetrieveIdFormatOptionBySystemId(r2c.SystemID.ToString("X"));

            if (r2c.Enabled)
            {
                StartConnection(r2c.Alias);
            }

            return true;
        }        

        /// <summary>
        /// Starts every enabled entry in list order. Because of the 500 ms pause in
        /// StartConnection, three enabled connections take at least 1.5 s.
        /// </summary>
        public bool StartConnections()
        {
            GWCommon.LogEvent(ref this.GenericPacketsOut, alog, SysLogPacket.SysLogLevels.Information, "GW_Trbo", "GW_Trbo->StartConnections", "Number of Active Connections: " + this.List.Count.ToString());

            for (int i = 0; i < this.List.Count; i++)
            {
                if (this[i].Enabled)
                {
                    StartConnection(this[i].Alias);
                }
            }

            return true;
        }

        /// <summary>
        /// Gives the shared licence object to the connection just before Start, then waits 500 ms
        /// so that successive starts are spaced apart. Returns true whether or not the connection
        /// was enabled.
        /// </summary>
        public bool StartConnection(string pName)
        {
            TrboConnection r2c = this[pName];

            if (r2c.Enabled)
            {
                r2c.GetCallIndex();
                
                r2c.SendConnectionStateNotification(GWEnumerations.ConnectionStates.Loading);

                r2c.LicenseInf = LicenseInf;
                r2c.Start();

                System.Threading.Thread.Sleep(500);
            }
            return true;
        }


        /// <summary>
        /// Stops every entry, enabled or not, and reports each one as Unloaded. The entries stay in
        /// the list.
        /// </summary>
        public void StopConnections()
        {
            for (int i = 0; i < List.Count; i++)
            {
                TrboConnection r2c = this[i];
                r2c.Stop();
                r2c.SendConnectionStateNotification(GWEnumerations.ConnectionStates.Unloaded);
            }
        }

        /// <summary>
        /// Rebuilds the list from the database and enforces the licence limits. A rejected
        /// connection is reported but does not stop the loop. Returns false only when a query
        /// yields no reader; otherwise it returns true, even when nothing loaded.
        /// </summary>
        public bool GetSettings(int pmaxConnections, string pModuleID, int pLCPSiteLicenses, int pMaxIpConnections, int pMaxRdacConnections, int pMaxRfConnections)
        {
            TrboConnection r2c;
            SqlDataReader dr, subdr;

            int connectionCount = 0;
            int siteCount = 0;
            int lcpConnCount = 0;
            int rdacConnCount = 0;
            int ipConnCount = 0;
            int rfConnCount = 0;

            // One id shared by every GUI notification raised during this call.
            string guid = Guid.NewGuid().ToString();

            maxConnections = pmaxConnections;
            maxIpConnections = pMaxIpConnections;
            maxRdacConnections = pMaxRdacConnections;
            maxRfConnections = pMaxRfConnections;
            lcpSiteLicenses = pLCPSiteLicenses;

            ModuleID = pModuleID;

            StringCollection systemIDList = new StringCollection();

            // Stop all of the Trbo Connections again just to be safe.
            StopConnections();

            // Dispose of all of the Trbo Connections.
            // This will ensure that none are left over from the previous Configuration
            // As this 'Get Settings' function can occur several time before the first one completes.
            for (int count = 0; count < this.Count; count++)
            {
                // Disposes each entry without removing it, and Clear then empties the list in one
                // step. CollectionBase.Clear does not go through this class's Remove, so nothing
                // is disposed twice here.
                this[count].Dispose();
            }

            // Clear the List--Shouldn't be any entries, Just to be safe.
            Clear();

            //Load and start any Trbo connections in the database.
            string query = GenWatchHelper.GwDatabase.Views.Core.ModuleSettings.ByModuleIdAndFieldNameAndChildFieldNameAndChildFieldValue(ModuleID, "Connection", "Enabled", "1");
            // The query is built from the module ID together with "Connection", "Enabled" and "1".
            // Each row is used through its ID and FieldValue columns, and FieldValue serves as the
            // connection name.
            dr = GenWatchHelper.Database.ExecuteReader(query.ToString());

            if (dr == null)
            {
                // Don't continue if no Connections were found.
                return false;
            }

            while (dr.Read())
            {
                // Every row is counted before any other check, so a row later rejected for its
                // system, sites or type still uses up one of maxConnections. For example, with
                // maxConnections 2, if the first row fails the RF limit, only the second row can
                // still load.
                connectionCount++;

                if (connectionCount > maxConnections)
                {
                    // Single Connection License Exceeded.
                    string errorMessage = "This machine is licensed for only " + maxConnections + " Trbo connection(s).  Connection " + dr["FieldValue"].ToString() + " will not be started as this would exceed the licensed number of connections.";
                    SendErrorFromGetSettings(errorMessage, guid);
                    continue;
                }

                query = GenWatchHelper.GwDatabase.Views.Core.ModuleSettings.ValidateTrboSystem(Convert.ToInt32(dr["ID"]));
                subdr = GenWatchHelper.Database.ExecuteReader(query);

                if (subdr == null)
                {
                    // Don't continue if no Validation Details were found.
                    dr.Dispose();
                    return false;
                }

                // With no validation row the system ID is unknown. The connection is skipped, and
                // the error message includes the query text.
                if (!subdr.Read())
                {
                    // The query to determine the System ID of the Tbro Connection returned no records.
                    string errorMessage = "The query to determine the System ID of connection with ID " + dr["ID"].ToString() + " returned no records.  This Trbo connection was not loaded.\n\n" + query.ToString();
                    SendErrorFromGetSettings(errorMessage, guid);
                    subdr.Dispose();
                    continue;
                }
                else
                {
                    string systemId = (string)subdr["SystemId"];
                    string wacnId = (string)subdr["WacnId"];

                    if (!ValidateSystemID(wacnId, systemId))
                    {
                        // Connection Not licensed.
                        string errorMessage = "This machine isn't licensed for System ID " + systemId + ".  The Trbo connection for this System ID was not loaded.";
                        SendErrorFromGetSettings(errorMessage, guid);
                        continue;
                    }

                    // Linked Capacity Plus site count
                    string licensedSites = (string)subdr["LicensedSites"];
                    // Sites are added to the shared pool as soon as this check passes, which
                    // happens before the RF, RDAC and IP checks below. A connection rejected by
                    // those later checks therefore keeps its sites counted. For example, with 4
                    // site licences, a first connection with 3 sites brings the total to 3, and a
                    // next one with 2 sites would make 5, so it is rejected and the total stays 3.
                    SortedList<int, int> siteIds = IP_Conn.ParseSiteRange(licensedSites);

                    if ((lcpConnCount + siteIds.Count) > lcpSiteLicenses)
                    {
                        //Site License Exceeded
                        string errorMessage = "This machine is licensed for only " + lcpSiteLicenses + " Linked Capacity Plus site(s). Connection " + dr["FieldValue"].ToString() + " would increase the number of site licenses in use to " + (lcpConnCount + siteIds.Count) + " and will not be started.";
                        SendErrorFromGetSettings(errorMessage, guid);
                        continue;
                    }
                    else
                    {
                        lcpConnCount += siteIds.Count;
                    }

                    // Source "0" marks an RF connection. Anything else is IP-based and is further
                    // split by its RDAC flag.
                    if (GWCommon.StringCompare((string)subdr["Source"], "0"))
                    {
                        // RF Connection
                        rfConnCount++;

                        if (rfConnCount > maxRfConnections)
                        {
                            // RF Connection License Exceeded.
                            string errorMessage = "This machine is licensed for only " + maxRfConnections + " RF connection(s).  Connection " + dr["FieldValue"].ToString() + " will not be started as this would exceed the licensed number of RF connections.";
                            SendErrorFromGetSettings(errorMessage, guid);
                            // Undoing the increment on rejection keeps the counter equal to the RF
                            // connections actually accepted.
                            rfConnCount--;
                            continue;
                        }
                    }
                    else
                    {
                        if (GWCommon.StringCompare((string)subdr["RDAC"], "1"))
                        {
                            rdacConnCount++;

                            // RDAC connections may use the combined RDAC and IP quota, counting IP
                            // connections already accepted. For example, with 2 RDAC and 3 IP
                            // licences, up to 5 such connections pass in total.
                            if ((rdacConnCount + ipConnCount) > (maxRdacConnections + maxIpConnections))
                            {
                                // RDAC or IP Connection License Exceeded.
                                string errorMessage = "This machine is licensed for only " + (maxRdacConnections + maxIpConnections) + " RDAC or IP connection(s).  Connection " + dr["FieldValue"].ToString() + " will not be started as this would exceed the licensed number of RDAC connections.";
                                SendErrorFromGetSettings(errorMessage, guid);
                                rdacConnCount--;
                                continue;
                            }
                        }
                        else
                        {
                            ipConnCount++;

                            // IP Connections can still use RDAC Connections licenses; once they are exhausted.
                            int rdacLoaded = 0;

                            // Number of Rdac Connections used
                            if ((rdacConnCount - maxRdacConnections) > 0)
                            {
                                // Only RDAC connections beyond their own quota use up the IP
                                // quota. For example, with 2 RDAC and 3 IP licences and 3 RDAC
                                // connections accepted, rdacLoaded is 1. A third IP connection
                                // then makes 3 + 1 = 4, which exceeds 3, so it is rejected.
                                rdacLoaded = (rdacConnCount - maxRdacConnections);
                            }

                            // Number of IP Connections used + Number of RDac Connections used.
                            if ((ipConnCount + rdacLoaded) > maxIpConnections)
                            {
                                // IP Connection License Exceeded.
                                string errorMessage = "This machine is licensed for only " + maxIpConnections + " IP connection(s).  Connection " + dr["FieldValue"].ToString() + " will not be started as this would exceed the licensed number of IP connections.";
                                SendErrorFromGetSettings(errorMessage, guid);
                                ipConnCount--;
                                continue;
                            }
                        }
                    }

                    // Records each accepted system ID once.
                    if (!systemIDList.Contains(systemId))
                    {
                        systemIDList.Add(systemId);
                    }

                    // Reads this connection's child settings. Only rows named Source create an
                    // object, so children with no recognised Source value add nothing, and the
                    // countBefore check below then skips the connection.
                    query = GenWatchHelper.GwDatabase.Views.Core.ModuleSettings.ByParent(Convert.ToInt32(dr["ID"]));
                    subdr.Dispose();
                    subdr = GenWatchHelper.Database.ExecuteReader(query);

                    if (subdr == null)
                    {
                        // Don't continue if no connection Settings were found.
                        dr.Dispose();
                        return false;
                    }

                    int countBefore = Count;
                    while (subdr.Read())
                    {
                        if (subdr["FieldName"].ToString() == "Source")
                        {
                            string connectionSetting = subdr["FieldValue"].ToString();
                            TrboConnection.Sources source = (TrboConnection.Sources)Convert.ToInt32(connectionSetting);

                            switch (source)
                            {
                                case TrboConnection.Sources.RfControlStation:

                                    XNL_Conn xnl = new XNL_Conn(ref this.GenericPacketsOut);
                                    Add(xnl);
                                    break;

                                case TrboConnection.Sources.IPSC:
                                case TrboConnection.Sources.CapacityPlus:
                                case TrboConnection.Sources.ConnectPlus:
                                case TrboConnection.Sources.LinkedCapacityPlus:

                                    IP_Conn ip = new IP_Conn(ref this.GenericPacketsOut, source);
                                    Add(ip);

                                    break;
                            }
                        }
                    }

                    subdr.Dispose();

                    // If the children held more than one Source row, several objects were added,
                    // and only the last one receives the alias and settings below.
                    if (Count == countBefore)
                    {
                        continue;
                    }

                    r2c = this[Count - 1];
                    r2c.ModuleID = ModuleID;
                    r2c.Index = Count - 1;
                    r2c.Alias = dr["FieldValue"].ToString();

                    ModuleSettingsHelper.Setting connection = null;
                    // Reads the full connection setting by alias, the same way ReloadConnection
                    // reads it by name.
                    ModuleSettingsHelper.Setting.ReadSetting(0, ModuleID, 0, "Connection", r2c.Alias, true, ref connection);

                    r2c.SetConnectionSettings(connection);
                }
            }

            dr.Dispose();

            return true;
        }

        /// <summary>
        /// Each licence or lookup failure goes to the event log and also, under this call's guid,
        /// to the GUI as a notification.
        /// </summary>
        private void SendErrorFromGetSettings(string message, string guid)
        {
            GWCommon.LogEvent(ref this.GenericPacketsOut, alog, SysLogPacket.SysLogLevels.Error, "GW_Trbo", "GW_Trbo->Load Trbo Connections", message);
            GWCommon.SendGUINotification(guid, message, string.Empty, string.Empty, string.Empty, true, this.GenericPacketsOut);
        }

		/// <summary>
		/// Routes an ISW request by the packet's SystemID, ZoneID and SiteID properties. A request
		/// of any other Type is ignored and gets no reply.
		/// </summary>
		public void ProcessISW(ISWPacketQueueObject iswpkt)
		{		
			if (iswpkt.PacketType == ISWPacketQueueObject.Type.ABORT_TASK)
			{
                // An abort is queued even on a disabled connection and gets no queue position,
                // unlike a data packet.
                iswpkt.ID = GWCommon.GetArrayInt(iswpkt.Packet.Decoder.Fields, "ID");

                TrboConnection r2c = GetISWCapableSystem(iswpkt.Packet.SystemID, iswpkt.Packet.ZoneID, iswpkt.Packet.SiteID);

                if (r2c != null)
				{
                    r2c.iswpacketq.Enqueue(iswpkt);
                }
                else
				{
					this.GenericPacketsOut.Enqueue(iswpkt.GetIspStatusPacket(ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE));
				}
			}
			else if (iswpkt.PacketType == ISWPacketQueueObject.Type.GENWATCH3_DATA_PACKET)
			{
                string systemID = string.Empty;
                string zoneID = string.Empty;
                string siteID = string.Empty;
                int targetID = 0;

                // The settings "System ID" and "Site ID" are read into systemID and zoneID, and
                // the field "ID" into siteID, which becomes the request ID. The routing below uses
                // the packet's own properties, not these strings.
                RawDataDecoder.GetField(iswpkt.Packet.Decoder.Settings, "System ID", ref systemID);
                RawDataDecoder.GetField(iswpkt.Packet.Decoder.Settings, "Site ID", ref zoneID);
                RawDataDecoder.GetField(iswpkt.Packet.Decoder.Fields, "ID", ref siteID);

                iswpkt.ID = Convert.ToInt32(siteID);

                targetID = GWCommon.GetArrayInt(iswpkt.Packet.Decoder.Fields, "Target ID");

                // A call alert with a positive Target ID is tracked under the target. For example,
                // Target ID 1201 replaces whatever ID the packet carried.
                if (targetID > 0 && GWCommon.StringCompare(GWCommon.GetArrayString(iswpkt.Packet.Decoder.Fields, "Packet Type"), "CALL ALERT"))
                {
                    // This is a Call Alert packet and it has a target ID
                    // Use the Target ID for the ISW's ID as this is the ID that will receive the Call Alert packet.
                    iswpkt.ID = targetID;
                }

                TrboConnection r2c = GetISWCapableSystem(iswpkt.Packet.SystemID, iswpkt.Packet.ZoneID, iswpkt.Packet.SiteID);
 
                if (r2c != null)
				{
					if(!r2c.Enabled)
					{						
						this.GenericPacketsOut.Enqueue(iswpkt.GetIspStatusPacket(ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE));
						return;
					}
					
					// The count is taken before Enqueue, so it is the number of requests ahead; an
					// empty queue gives 0.
					iswpkt.QueuePosition = r2c.iswpacketq.Count;
					r2c.iswpacketq.Enqueue(iswpkt);
				}
				else
				{
					this.GenericPacketsOut.Enqueue(iswpkt.GetIspStatusPacket(ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE));
				}
			}
		}

        /// <summary>
        /// Returns false for an empty list. Returns true for any input when the first entry is
        /// "ALL". Otherwise it returns true only when some entry matches the WACN and system ID
        /// joined by a hyphen: wacnId "1" and systemId "2A" must match "1-2A".
        /// </summary>
        public bool ValidateSystemID(string wacnId, string systemId)
        {
            // if system ids are empty return false
            if (_wacnsAndSystemIDs.Count == 0)
            {
                return false;
            }

            if (((string)_wacnsAndSystemIDs[0]) == "ALL")
            {
                return true;
            }

            for (int i = 0; i < _wacnsAndSystemIDs.Count; i++)
            {
                if (GWCommon.StringCompare(_wacnsAndSystemIDs[i].ToString(), wacnId + "-" + systemId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the three-key indexer, this lookup also accepts ISW-only entries with source
        /// NONE, and it returns an entry only if it is ISWCapable. IPSC, Linked Capacity Plus and
        /// ISW-only entries match any site of their system and zone, while others need the exact
        /// site. The first match in list order wins.
        /// </summary>
        private TrboConnection GetISWCapableSystem(UInt16 pSystemID, int pZoneID, int pSiteID)
        {
            for (int i = 0; i < List.Count; i++)
            {
                TrboConnection conn = (TrboConnection)List[i];

                if (conn.SystemID == pSystemID && conn.ZoneID == pZoneID)
                {
                    if (conn.Source == TrboConnection.Sources.IPSC || conn.Source == TrboConnection.Sources.LinkedCapacityPlus || (conn.Source == TrboConnection.Sources.NONE && conn.ISWOnly))
                    {
                        if (conn.ISWCapable)
                        {
                            return conn;
                        }
                    }
                    
                    if (conn.SiteID == pSiteID && conn.ISWCapable)
                    {
                        return conn;
                    }
                }                
            }

            return null;
        }
    }
}
