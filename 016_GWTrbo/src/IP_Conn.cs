/*
 * Turns one connection's repeater peer traffic into monitoring packets, call records and triggers,
 * for the Sources.IPSC, Sources.CapacityPlus and Sources.LinkedCapacityPlus sources. Start checks
 * the settings, builds a PeerManager that writes received datagrams into the DataIn queue, picks a
 * wireline command handler by source, and then starts LiveDataThreadExecute. That loop dequeues
 * datagrams and hands each to a decoder; calls and busy periods are opened as CallObjects in
 * CurrentCalls and closed on an end status, a timeout or shutdown. Removal from CurrentCalls is
 * deferred through CallEndQueue, and timers, peer list events and preamble bookkeeping also feed
 * back through queues drained on the same thread. Data packets pass through SendPacket for licence
 * and filter checks before reaching GenericPacketsOut, while outbound radio commands enter through
 * SendISWPacket.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Genesis;
using Genesis.Collections;
using Genesis.Database;
using GenWatchHelper;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;
using GenWatchHelper.GwDatabase.Procedures.Core;
using GenWatchTools;
using GenWatchPacketClasses;
using System.Linq;
using GW_Trbo.Command_Handlers;

namespace GW_Trbo
{
    /** <summary>Manages connection to peers via IPSC. Each server/trunking controller has one.</summary> */
    public class IP_Conn : TrboConnection 
    {
        /// <summary>
        /// Blocks-to-follow count carried by the single preamble CSBK that
        /// SendPreambleForRadioCommand sends through the virtual peer when Source is CapacityPlus.
        /// </summary>
        public const byte CAPACITY_PLUS_PREAMBLE_BLOCKS_TO_FOLLOW = 6;
        /// <summary>
        /// Blocks-to-follow count carried by each of the two preambles sent to every enabled
        /// repeater by SendPreambleForRadioCommand for sources other than CapacityPlus.
        /// </summary>
        public const byte IPSC_PREAMBLE_BLOCKS_TO_FOLLOW = 4;
        /// <summary>
        /// Key under which the peer list holds the virtual peer used for CapacityPlus preambles;
        /// SendPreambleForRadioCommand fails with VIRTUAL_PEER_MISSING when no peer is stored under
        /// this key.
        /// </summary>
        public const uint VIRTUAL_PEER_ID = 0;

        /// <summary>
        /// Runs LiveDataThreadExecute. Start creates it after setting Started, and Stop aborts it.
        /// </summary>
        private Thread LiveDataThread;
        /// <summary>
        /// Inbound datagram queue. The PeerManager receives it by reference, and call timeouts,
        /// busy timeouts and peer disconnects are enqueued here too, so all of them are handled in
        /// arrival order on the live data thread.
        /// </summary>
        private ThreadQueue DataIn;
        /// <summary>
        /// Call indexes whose CallObjects have been ended but not yet removed from CurrentCalls.
        /// EmptyCallEndQueue drains it after each loop pass, which keeps removal out of the code
        /// that is enumerating CurrentCalls.Values while it ends calls.
        /// </summary>
        private ThreadQueue CallEndQueue;
        /// <summary>
        /// Pending add, remove and send actions for OutstandingPreambles.
        /// DoOutstandingPreambleQueueActions applies them one at a time on the live data thread.
        /// </summary>
        private ThreadQueue OutstandingPreamblesActionQueue;
        /// <summary>
        /// Open calls and all-trunks-busy records, keyed by call index; both kinds are CallObjects
        /// and are told apart by Type. SortedList keeps them in ascending call index order, which
        /// GetSourceSiteID relies on when it takes the first matching call.
        /// </summary>
        public SortedList<long, CallObject> CurrentCalls;
        /// <summary>
        /// Preambles sent ahead of radio commands and still waiting for their echo, keyed by
        /// PendingCSBKObject key strings. In this class it is changed only by the actions run from
        /// OutstandingPreamblesActionQueue.
        /// </summary>
        public SortedList<string, PendingCSBKObject> OutstandingPreambles = new SortedList<string, PendingCSBKObject>();
        /// <summary>
        /// Owns the peer list and its PeerListLock. It stays null until Start reaches
        /// CreatePeerManager, so members that use it must not run before then.
        /// </summary>
        private PeerManager peerManager;
        /// <summary>
        /// Sites that carry multi-site calls for Sources.IPSC. It is filled from registration and
        /// keep-alive packets, and each new call or busy record takes a copy of it.
        /// </summary>
        private IPSCSiteListManager SiteListManager = new IPSCSiteListManager();
        /// <summary>
        /// Licensed site IDs parsed from the LicensedSites setting. Each ID is stored as both key
        /// and value, so the list is used as a set; SendPacket checks it for LinkedCapacityPlus.
        /// </summary>
        private SortedList<int, int> LicensedSites = new SortedList<int, int>();
        /// <summary>
        /// Last MNIS status seen for each peer, keyed by SiteAndPeerID, so CheckMnisStatus sends
        /// triggers only when a status first appears or changes.
        /// </summary>
        private SortedList<uint, IP.MnisStatuses> LastMnisPeerStatus = new SortedList<uint, IP.MnisStatuses>();
        /// <summary>
        /// Wireline command sender chosen in Start from Source. It stays null for sources the
        /// switch does not list, and SendISWPacketOnWirelineInterface reports that case as
        /// INVALID_GATEWAY.
        /// </summary>
        private ITrboCommandHandler CsbkHandler;
        /// <summary>
        /// Conversation counter. GetConversationNumber increments it before use, so the first new
        /// conversation gets 1.
        /// </summary>
        public uint CurrentConversationNumber;
        /// <summary>
        /// Call index of the most recently opened busy record; both all-trunks-busy checks set it.
        /// </summary>
        public long CurrentBusyCallIndex;
        /// <summary>
        /// LinkedCapacityPlus site IDs that are currently all-trunks-busy. Each site therefore
        /// produces one Busy packet when its busy period starts and one End Of Busy when it ends.
        /// </summary>
        private List<int> BusyLcpSites = new List<int>();
        /// <summary>
        /// Loaded in Start from the Ignore_FCC_Signal_Interference setting. When true, FCC signal
        /// interference indications are dropped and no packet is sent for them.
        /// </summary>
        private bool IgnoreFccSignalInterference;

        /// <summary>
        /// Outcome of GetSlotOfCurrentCall. A slot command can target a radio only when exactly one
        /// matching open call is found.
        /// </summary>
        public enum GetSlotResults
        {
            Success,
            NoCallFound,
            MultipleCallsFound
        };

        /// <summary>
        /// Reading this property has side effects. It reads peerManager.DataReceived, then clears
        /// peerManager.dataReceived, and it sets LinkUp from whether any repeater is connected. It
        /// returns true only when repeaters are connected and the peer manager reported data.
        /// </summary>
        public bool DataReceived
        {
            get
            {
                bool retval = false;

                // When there is no peer manager or peer list yet, for example before Start, the
                // link counts as down.
                if (peerManager == null || peerManager.Peers == null)
                {
                    if (LinkUp)
                    {
                        LinkUp = false;
                    }
                }
                else if (!peerManager.AreAnyRepeatersConnected())
                {
                    if (LinkUp)
                    {
                        LinkUp = false;
                    }
                }
                else
                {
                    retval = peerManager.DataReceived;
                    // Clearing the flag means the next read reports only data flagged after this
                    // one.
                    peerManager.dataReceived = false;

                    if (!LinkUp)
                    {
                        LinkUp = true;
                    }
                }

                return retval;
            }
        }

        /// <summary>
        /// Creates the queues only. The peer manager, command handler and thread are created in
        /// Start.
        /// </summary>
        public IP_Conn(ref ThreadQueue gpo, TrboConnection.Sources type) : base(ref gpo, type)
        {
            DataIn = new ThreadQueue();
            CurrentCalls = new SortedList<long, CallObject>();
            CallEndQueue = new ThreadQueue();
            OutstandingPreamblesActionQueue = new ThreadQueue();
        }
    
        /// <summary>
        /// Body of the live data thread. Each pass waits on DataIn, handles at most one datagram
        /// according to its type, then drains ended calls and preamble actions, so those also run
        /// on passes where no data arrived. When Started turns false, every open call and busy is
        /// ended and its end packet is sent before the method returns. Any exception stops the loop
        /// and is logged as critical.
        /// </summary>
        public void LiveDataThreadExecute()
        {
            Datagram datagram;
            LinkControlDatagram lcd;
            uint currentKey;
            GenWatch3DataPacket cto;
            GenWatch3DataPacket atb;
            GenWatch3DataPacket Authentication_Failed_Packet;

            try
            {
                while (Started)
                {
					// Started is checked again after the wait, so a datagram is not processed once
					// Stop has cleared it.
					if (DataIn.WaitforCount(25) > 0 && Started)
                    {
					    datagram = (Datagram)DataIn.Dequeue();
					    if (datagram.Type == Datagram.Types.LinkControl)
                        {
						    lcd = (datagram as LinkControlDatagram);
						    // Link control traffic that originates from this program's own peer
						    // does not reset the loss-of-data timer.
						    if (lcd.SourcePeerID.PeerID != peerManager.GenesisPeer.PeerIdentifier.PeerID)
                            {
							    ResetLossOfDataTimer();
                            }
						    ProcessLEPacket(lcd);
                        }
					    else if (datagram.Type == Datagram.Types.DisconnectNotification)
                        {
                            // PeerListChanged queues this datagram when a peer is removed;
                            // handling it here keeps SiteListManager changes on this thread.
                            SiteListManager.RemoveSite((int)datagram.SourceID.PeerID);
                        }
					    else if (datagram.Type == Datagram.Types.CallTimeout)
                        {
						    // The CallObject's timer fired and co_OnCallTimeout queued this
						    // datagram. The call is ended with its stored reason and the slot is
						    // marked idle.
						    cto = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
						    AddSiteID(datagram.Call.PeerID, cto);
						    CreateEndOfCall(datagram.Call.Reason, datagram.Call, ref cto);
						    if (Source == Sources.IPSC)
                            {
                                // For IPSC, the end packet also carries the site list snapshot
                                // that the call took when it started.
                                datagram.Call.SiteList.GetFields(ref cto);
                            }
						    currentKey = datagram.Call.PeerID.SiteAndPeerID;
                            bool lockWasTaken = false;
                            try
                            {
                                // Monitor.Enter with lockWasTaken makes the finally block release
                                // the lock only if it was actually acquired.
                                System.Threading.Monitor.Enter(peerManager.PeerListLock, ref lockWasTaken);
                                if (peerManager.Peers.ContainsKey(currentKey))
                                {
						            // SlotNumber is one-based and Channels is zero-based, so slot
						            // 2 maps to Channels[1].
						            peerManager.Peers[currentKey].Channels[(datagram.Call.SlotNumber - 1)].Status = RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.Idle;
                                }
                            }
                            finally
                            {
                                if (lockWasTaken) System.Threading.Monitor.Exit(peerManager.PeerListLock);
                            }
						    SendPacket(cto);
                        }
					    else if (datagram.Type == Datagram.Types.BusyTimeout)
                        {
						    // Busy timeout queued by busy_OnCallTimeout. CreateEndOfBusy also
						    // clears AllTrunksBusyStarted, so the next busy condition starts a new
						    // record.
						    atb = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
						    CreateEndOfBusy(datagram.Call.Reason, datagram.Call.CallIndex, datagram.Call.StartTimestamp, ref atb, datagram.Call.SiteList);
						    SendPacket(atb);
					    }
                        else if (datagram.Type == Datagram.Types.AuthenticationFailed)
                        {
                        	// Authentication failures are reported as Corrupt packets that name
                        	// the sending peer and the opcode in the first data byte; an opcode
                        	// byte outside the enum prints as its number.
                        	Authentication_Failed_Packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
						    RawDataDecoder.SetField(Authentication_Failed_Packet.Decoder.Fields, "Peer ID", datagram.SourceID.PeerID.ToString(), true);
						    RawDataDecoder.SetField(Authentication_Failed_Packet.Decoder.Fields, "Opcode", ((IP.Opcodes)datagram.Data[0]).ToString(), true);
						    RawDataDecoder.SetField(Authentication_Failed_Packet.Decoder.Fields, "Corrupt", "1", true);
						    RawDataDecoder.SetField(Authentication_Failed_Packet.Decoder.Fields, "Reason", "Packet failed authentication", true);
						    SendPacket(Authentication_Failed_Packet);
                        }
					    else
                        {
						    // Any other datagram type is IPSC multi-site traffic, and it also
						    // resets the loss-of-data timer.
						    ResetLossOfDataTimer();
						    ProcessMultiSitePacket(datagram);
					    }
                    }

                    // Runs on every pass, idle ones included, so calls ended while handling the
                    // datagram above are removed before the next datagram is read.
                    EmptyCallEndQueue();
                    DoOutstandingPreambleQueueActions();
                }

                //  Close all open calls and busys
                EndAllCallsAndBusies();
                //  Process any outstanding calls/busies -> SENDS PACKETS
                EmptyCallEndQueue();

                if (Started == true)
                {
                    LinkUp = false;
                }
            }
            catch (Exception exc)
            {
                ErrorHandler elh = new ErrorHandler("GenWatchServiceLog");
                elh.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.IP_Conn", exc, string.Empty, SysLogPacket.SysLogLevels.CRITICAL);
                elh.Dispose();
            }
        }

        /// <summary>
        /// Disposes the peer manager before the base resources. The null check covers the case
        /// where Start never created a peer manager.
        /// </summary>
        public override void Dispose()
        {
            if (peerManager != null)
            {
                peerManager.Dispose();
            }

            base.Dispose();
        }
        
        /// <summary>
        /// Order matters here. Failed settings or address checks return early, before the peer
        /// manager or thread exist. The peer manager must exist before the command handler, which
        /// takes its GenesisPeer identity. Started is set before the thread starts, so the loop
        /// condition holds on entry.
        /// </summary>
        public override void Start()
        {
            base.Start();

            // The setting is true only when it compares equal to "1"; any other value keeps
            // interference reporting on.
            IgnoreFccSignalInterference = GWCommon.StringCompare(GenWatchSettings.GetSetting(GenWatchSettings.GenWatchSetting.Ignore_FCC_Signal_Interference), "1");

            IPAddress masterIP;
            if (!LoadMasterIPAddress(out masterIP))
            {
                return;
            }

            // Refuses to start when the local UDP port is already taken. The failure is logged as
            // critical and the GUI is notified under a new GUID.
            if (NetHelper.IsLocalUdpPortInUse(LocalPort))
            {
                string message = String.Format("Could not start connection \"{0}\" because Local UDP Port {1} is already in use on the host machine.", Alias, LocalPort);
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Error starting IP Connection", message, SysLogPacket.SysLogLevels.CRITICAL);

                GWCommon.SendGUINotification(Guid.NewGuid().ToString(), message, String.Empty, String.Empty, String.Empty, false, GenericPacketsOut);
                return;
            }

            string siteList = ConnectionSettings.GetChildSettingValue("LicensedSites");
            // The setting is parsed into site IDs; for example "1-3,7" gives sites 1, 2, 3 and 7.
            LicensedSites = ParseSiteRange(siteList);

            LoadFilteredRadioIDs();

            CreatePeerManager(masterIP);

            // The wireline handler type follows Source. All three handlers get the same peer
            // identity, peer manager, WACN ID and two-digit hex system ID; for example SystemID 10
            // becomes "0A".
            switch (Source)
            {
                case TrboConnection.Sources.IPSC:
                    CsbkHandler = new IpscWirelineCommandHandler(
                        peerManager.GenesisPeer.PeerIdentifier,
                        peerManager,
                        WacnID,
                        SystemID.ToString("X2"));
                    break;
                case TrboConnection.Sources.CapacityPlus:
                    CsbkHandler = new CapacityPlusWirelineCommandHandler(
                        peerManager.GenesisPeer.PeerIdentifier,
                        peerManager,
                        WacnID,
                        SystemID.ToString("X2"));
                    break;
                case TrboConnection.Sources.LinkedCapacityPlus:
                    CsbkHandler = new LcpWirelineCommandHandler(
                        peerManager.GenesisPeer.PeerIdentifier,
                        peerManager,
                        WacnID,
                        SystemID.ToString("X2"));
                    break;
            }

            // Set just before the thread starts, because both the while condition and the check
            // after each wait read it.
            Started = true;
            LiveDataThread = new Thread(LiveDataThreadExecute);
            LiveDataThread.Start();
        }
      
        /// <summary>
        /// Stops the base connection and then the peer manager before aborting the live thread. It
        /// then clears the icon, Enabled and LinkUp.
        /// </summary>
        public override void Stop()
        {
            base.Stop();
            if (peerManager != null) peerManager.Stop();
            currentIcon = 0;
            // AbortThread receives Started by reference, and it is called only if Start got far
            // enough to create the thread.
            if (LiveDataThread != null) GWCommon.AbortThread(LiveDataThread, ref Started);
            Enabled = false;
            LinkUp = false;
        }

        private bool LoadMasterIPAddress(out IPAddress ip)
        {
        	ip = System.Net.IPAddress.Any;
            if (!System.Net.IPAddress.TryParse(IPAddress, out ip))
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Error starting IP Connection", "Message: Invalid IP Address.", SysLogPacket.SysLogLevels.CRITICAL);
                return false;
            }

            if (GWCommon.StringCompare(ip.ToString(), "0.0.0.0"))
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Error starting IP Connection",  "Message: IP Address cannot be 0.0.0.0.", SysLogPacket.SysLogLevels.CRITICAL);
                return false;
            }

            try
            {
                // For an address literal, Dns.GetHostAddresses returns that same address. Only
                // ArgumentException is caught here; other exception types propagate out of Start.
                ip = Dns.GetHostAddresses(IPAddress)[0];
            }
            catch (ArgumentException exc)
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Error starting IP Connection", exc, string.Empty, SysLogPacket.SysLogLevels.CRITICAL);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the authentication key as a DPAPI-encrypted hex string for the PeerManager. When
        /// AuthenticationEncrypted is "1", the stored field is first re-encrypted in storage if it
        /// is not already encrypted, and then returned as stored. Otherwise the plain
        /// Authentication value is encrypted on each call and nothing is written back.
        /// </summary>
        public static string GetAuthKeyFromSettings(ModuleSettingsHelper.Setting ConnectionSettings)
        {
            string key = string.Empty;

            if (ConnectionSettings.GetChildSettingValue("AuthenticationEncrypted") == "1")
            {
                UpdateEncryptedField(ConnectionSettings, "Authentication");
                // Returned as stored, that is, hex text of the ciphertext characters.
                return ConnectionSettings.GetChildSettingValue("Authentication");
            }
            
            key = ConnectionSettings.GetChildSettingValue("Authentication");
            // The stored setting stays plain; only the returned copy is encrypted.
            key = Ciphers.DpapiEncryptToHexString(key);
            return key;
        }
        
        /// <summary>
        /// Tests whether a setting already holds DPAPI ciphertext by trying to decrypt it;
        /// ArgumentNullException, CryptographicException or FormatException mean it does not. In
        /// that case the field's FieldValue is passed through Ciphers.Reveal, encrypted, and stored
        /// as hex both in the database and in the in-memory setting. A value that decrypts is left
        /// as it is.
        /// </summary>
        protected static void UpdateEncryptedField(ModuleSettingsHelper.Setting settings, string fieldname)
        {
            bool isCurrentlyEncrypted = true;

            // The stored form is hex text of the ciphertext characters, so it is turned back into
            // characters before the decrypt attempt.
            string value = Ciphers.HexStringToCharacterString(settings.GetChildSettingValue(fieldname));

            try
            {
                value = Ciphers.DpapiDecryptString(value);
            }
            catch (ArgumentNullException)
            {
                isCurrentlyEncrypted = false;
            }
            catch (CryptographicException)
            {
                isCurrentlyEncrypted = false;
            }
            catch (System.FormatException)
            {
                isCurrentlyEncrypted = false;
            }

            if (!isCurrentlyEncrypted)
            {
                ModuleSettingsHelper.Setting setting = settings.GetChildSetting(fieldname);
                // A null result from Ciphers.Reveal is encrypted as the empty string.
                string pass = Ciphers.Reveal(setting.FieldValue);
                if (pass == null) { pass = string.Empty; }
                pass = Ciphers.DpapiEncryptString(pass);

                ParamStatementBatch batch = new ParamStatementBatch();
                // The delete and the insert go into one batch, so the field is replaced rather
                // than duplicated.
                batch.AddToBatch(ModuleSettings.DeleteByModuleIdAndParentAndFieldName(setting.ModuleId, setting.Parent, fieldname));
                batch.AddToBatch(ModuleSettings.Insert(setting.ModuleId, setting.Parent, fieldname, Ciphers.CharacterStringToHexString(pass)));
                // The in-memory setting is updated before the batch executes.
                settings.UpdateChildSetting(fieldname, Ciphers.CharacterStringToHexString(pass));
                Database.ExecuteNonQuery(batch.ToString());
            }
        }

        /// <summary>
        /// Reads FilteredIDs as pipe-separated decimal radio IDs; for example "101|202" adds two
        /// UnitIdObjects under the connection's WACN and system. SendPacket drops packets whose
        /// Target ID matches one of these IDs. A null or empty setting leaves the list unchanged.
        /// </summary>
        private void LoadFilteredRadioIDs()
        {
            string wacn = ConnectionSettings.GetChildSettingValue("WacnID");
            string system = ConnectionSettings.GetChildSettingValue("SystemID");
            string filteredRadioIDs = ConnectionSettings.GetChildSettingValue("FilteredIDs");

            if (filteredRadioIDs != null && !GWCommon.StringCompare(filteredRadioIDs, String.Empty))
            {
                string[] filteredIDs = filteredRadioIDs.Split('|');

                for (int i = 0; i < filteredIDs.Length; i++)
                {
                    UnitIdObject unitId = new UnitIdObject(wacn, system, Convert.ToInt32(filteredIDs[i]));
                    FilteredRadioIDs.Add(unitId);
                }
            }
        }

        /// <summary>
        /// Parses comma-separated site IDs and inclusive ranges into a set. A reversed range is
        /// swapped, so "5-3,10" gives 3, 4, 5 and 10. A null or empty entry gives an empty list.
        /// </summary>
        public static SortedList<int, int> ParseSiteRange(string entry)
        {
            SortedList<int, int> list = new SortedList<int, int>();

            if (string.IsNullOrEmpty(entry))
            {
                return list;
            }
            
            string[] split = entry.Split(',');

            foreach (string site in split)
            {
                if (site.Contains("-"))
                {
                    string[] range = site.Split('-');
                    int lowRange, highRange;
                    // A part that fails int.TryParse becomes 0. For example "-5" splits into ""
                    // and "5", giving 0 to 5, and AddSiteToList then keeps 1 to 5.
                    int.TryParse(range[0], out lowRange);
                    int.TryParse(range[1], out highRange);

                    if (lowRange > highRange)
                    {
                        int i = lowRange;
                        lowRange = highRange;
                        highRange = i;
                    }

                    for (int i = lowRange; i <= highRange; i++)
                    {
                        AddSiteToList(i, list);
                    }
                }
                else
                {
                    // A single site; text that is not a number gives 0, which AddSiteToList drops.
                    int i = 0;
                    int.TryParse(site, out i);
                    AddSiteToList(i, list);
                }
            }

            return list;
        }

        /// <summary>
        /// Adds a site only if it lies between 1 and 0xFFFFFF inclusive and is not already present,
        /// so duplicates from overlapping ranges are ignored.
        /// </summary>
        public static void AddSiteToList(int siteId, SortedList<int, int> siteList)
        {
            if (siteId > 0 && siteId <= 0xFFFFFF)
            {
                if (!siteList.ContainsKey(siteId))
                {
                    siteList.Add(siteId, siteId);
                }
            }
        }

        /// <summary>
        /// The PeerID and RadioID settings must convert to unsigned integers. LinkedCapacityPlus
        /// uses the R1_9A firmware value and all other sources use R1_7. DataIn, rawdataq,
        /// GenericPacketsOut and ErrorHandler are shared by reference with the PeerManager.
        /// </summary>
        private void CreatePeerManager(IPAddress masterIP)
        {
            //  Create the PeerManager, which handles the XNL communication, keep alive timers, 
            //    and peer discovery.
            uint peerID = Convert.ToUInt32(ConnectionSettings.GetChildSettingValue("PeerID"));
            uint radioID = Convert.ToUInt32(ConnectionSettings.GetChildSettingValue("RadioID"));
            IP.FirmwareVersion fw = IP.FirmwareVersion.R1_7;

            if (Source == Sources.LinkedCapacityPlus)
            {
                fw = IP.FirmwareVersion.R1_9A;
            }

            peerManager = new PeerManager(peerID, radioID, masterIP, Port, LocalPort, ref DataIn, ref rawdataq,
                ref GenericPacketsOut, GetAuthKeyFromSettings(ConnectionSettings), ref ErrorHandler, Source,
                RDACOnlyConnection, FirewallTimer, TrboProtocolVersion, fw, UseWirelineInterface,
                ConnectToSatellites, Key);
            // Peer list changes and connection status changes are both routed to PeerListChanged.
            peerManager.Peers.ListChanged += new SortedPeerList.ListChangedHandler(PeerListChanged);
            peerManager.PeerConnectionStatusChanged += new PeerManager.PeerConnectionStatusChangedHandler(peerManager_PeerConnectionStatusChanged);
        }

        /// <summary>
        /// Decodes link-establishment traffic into a packet labelled "[LE] ...". For
        /// LinkedCapacityPlus, each message that has a _V3 decoder class is decoded with it; peer
        /// registration messages have a single form. XNL data and call control opcodes are
        /// forwarded to their own processors. Unknown opcodes return without sending anything.
        /// </summary>
        private void ProcessLEPacket(LinkControlDatagram datagram)
        {
            // Site, position and frequency come from the sending peer.
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            AddSiteID(datagram.SourcePeerID, packet);
            AddChannelPosition(datagram.SourcePeerID, packet);
            AddChannelFrequency(datagram.SourcePeerID.SiteAndPeerID, packet);
            StringBuilder sb = new StringBuilder("[LE] ");

            // The first data byte is the IPSC opcode.
            IP.Opcodes opcode = (IP.Opcodes)datagram.Data[0];
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID", datagram.SourcePeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID Alias", "Peer " + datagram.SourcePeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID", datagram.TargetPeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID Alias", "Peer " + datagram.TargetPeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Non-OTA", "1", true);
            
            bool hasMnisPeerStatus = false;
            switch (opcode)
            {
                case IP.Opcodes.LE_MASTER_REGISTRATION_REQUEST:
                    sb.Append("Master Registration Request");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_MASTER_REGISTRATION_REQUEST_V3 reg_req3 = new LE_MASTER_REGISTRATION_REQUEST_V3(datagram.Data);
                        reg_req3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_MASTER_REGISTRATION_REQUEST reg_req = new LE_MASTER_REGISTRATION_REQUEST(datagram.Data);
                        reg_req.FillPacketFields(ref packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_MASTER_REGISTRATION_RESPONSE:
                    sb.Append("Master Registration Response");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_MASTER_REGISTRATION_RESPONSE_V3 reg_rsp3 = new LE_MASTER_REGISTRATION_RESPONSE_V3(datagram.Data);
                        reg_rsp3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_MASTER_REGISTRATION_RESPONSE reg_rsp = new LE_MASTER_REGISTRATION_RESPONSE(datagram.Data);
                        reg_rsp.FillPacketFields(ref packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_NOTIFICATION_MAP_BROADCAST:
                    sb.Append("Notification Map Broadcast");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_NOTIFICATION_MAP_BROADCAST_V3 map_brd3 = new LE_NOTIFICATION_MAP_BROADCAST_V3(datagram.Data);
                        map_brd3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_NOTIFICATION_MAP_BROADCAST map_brd = new LE_NOTIFICATION_MAP_BROADCAST(datagram.Data);
                        map_brd.FillPacketFields(ref packet);
                    }
                    break;
                case IP.Opcodes.LE_NOTIFICATION_MAP_REQUEST:
                    sb.Append("Notification Map Request");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_NOTIFICATION_MAP_REQUEST_V3 map_req3 = new LE_NOTIFICATION_MAP_REQUEST_V3(datagram.Data);
                        map_req3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_NOTIFICATION_MAP_REQUEST map_req = new LE_NOTIFICATION_MAP_REQUEST(datagram.Data);
                        map_req.FillPacketFields(ref packet);
                    }
                    break;
                case IP.Opcodes.LE_DEREGISTRATION_REQUEST:
                    sb.Append("Deregistration Request");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_DEREGISTRATION_REQUEST_V3 dereg_req3 = new LE_DEREGISTRATION_REQUEST_V3(datagram.Data);
                        dereg_req3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_DEREGISTRATION_REQUEST dereg_req = new LE_DEREGISTRATION_REQUEST(datagram.Data);
                        dereg_req.FillPacketFields(ref packet);
                    }
                    break;
                case IP.Opcodes.LE_DEREGISTRATION_RESPONSE:
                    sb.Append("Deregistration Response");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_DEREGISTRATION_RESPONSE_V3 dereg_rsp3 = new LE_DEREGISTRATION_RESPONSE_V3(datagram.Data);
                        dereg_rsp3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_DEREGISTRATION_RESPONSE dereg_rsp = new LE_DEREGISTRATION_RESPONSE(datagram.Data);
                        dereg_rsp.FillPacketFields(ref packet);
                    }
                    break;
                case IP.Opcodes.LE_MASTER_KEEP_ALIVE_REQUEST:
                    sb.Append("Master Keep Alive Request");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_MASTER_KEEP_ALIVE_REQUEST_V3 alive_req3 = new LE_MASTER_KEEP_ALIVE_REQUEST_V3(datagram.Data);
                        alive_req3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_MASTER_KEEP_ALIVE_REQUEST alive_req = new LE_MASTER_KEEP_ALIVE_REQUEST(datagram.Data);
                        alive_req.FillPacketFields(ref packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_MASTER_KEEP_ALIVE_RESPONSE:
                    sb.Append("Master Keep Alive Response");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_MASTER_KEEP_ALIVE_RESPONSE_V3 alive_rsp3 = new LE_MASTER_KEEP_ALIVE_RESPONSE_V3(datagram.Data);
                        alive_rsp3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_MASTER_KEEP_ALIVE_RESPONSE alive_rsp = new LE_MASTER_KEEP_ALIVE_RESPONSE(datagram.Data);
                        alive_rsp.FillPacketFields(ref packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_PEER_KEEP_ALIVE_REQUEST:
                    sb.Append("Peer Keep Alive Request");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_PEER_KEEP_ALIVE_REQUEST_V3 paka_req3 = new LE_PEER_KEEP_ALIVE_REQUEST_V3(datagram.Data);
                        paka_req3.FillPacketFields(ref packet);
                        // Keep-alive messages also drive the MNIS fault and online triggers. The
                        // V3 form takes the MNIS flag from peerMode, and the older form takes it
                        // from peerServices.
                        CheckMnisStatus(paka_req3.peerMode.Mnis, paka_req3.PeerID, paka_req3.peerServices.MnisStatus, packet);
                    }
                    else
                    {
                        LE_PEER_KEEP_ALIVE_REQUEST paka_req = new LE_PEER_KEEP_ALIVE_REQUEST(datagram.Data);
                        paka_req.FillPacketFields(ref packet);
                        CheckMnisStatus(paka_req.peerServices.Mnis, paka_req.PeerID, paka_req.peerServices.MnisStatus, packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_PEER_KEEP_ALIVE_RESPONSE:
                    sb.Append("Peer Keep Alive Response");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_PEER_KEEP_ALIVE_RESPONSE_V3 paka_rsp3 = new LE_PEER_KEEP_ALIVE_RESPONSE_V3(datagram.Data);
                        paka_rsp3.FillPacketFields(ref packet);
                        CheckMnisStatus(paka_rsp3.peerMode.Mnis, paka_rsp3.PeerID, paka_rsp3.peerServices.MnisStatus, packet);
                    }
                    else
                    {
                        LE_PEER_KEEP_ALIVE_RESPONSE paka_rsp = new LE_PEER_KEEP_ALIVE_RESPONSE(datagram.Data);
                        paka_rsp.FillPacketFields(ref packet);
                        CheckMnisStatus(paka_rsp.peerServices.Mnis, paka_rsp.PeerID, paka_rsp.peerServices.MnisStatus, packet);
                    }
                    hasMnisPeerStatus = true;
                    break;
                case IP.Opcodes.LE_PEER_REGISTRATION_REQUEST:
                    sb.Append("Peer Registration Request");
                    LE_PEER_REGISTRATION_REQUEST preg_req = new LE_PEER_REGISTRATION_REQUEST(datagram.Data);
                    preg_req.FillPacketFields(ref packet);
                    break;
                case IP.Opcodes.LE_PEER_REGISTRATION_RESPONSE:
                    sb.Append("Peer Registration Response");
                    LE_PEER_REGISTRATION_RESPONSE preg_rsp = new LE_PEER_REGISTRATION_RESPONSE(datagram.Data);
                    preg_rsp.FillPacketFields(ref packet);
                    break;
                case IP.Opcodes.LE_DIGITALVOTING_MAP_BROADCAST:
                    sb.Append("Digital Voting Map Broadcast");
                    if (Source == Sources.LinkedCapacityPlus)
                    {
                        LE_DIGITALVOTING_MAP_BROADCAST_V3 map_brd3 = new LE_DIGITALVOTING_MAP_BROADCAST_V3(datagram.Data);
                        map_brd3.FillPacketFields(ref packet);
                    }
                    else
                    {
                        LE_DIGITALVOTING_MAP_BROADCAST map_brd = new LE_DIGITALVOTING_MAP_BROADCAST(datagram.Data);
                        map_brd.FillPacketFields(ref packet);
                    }
                    break;
                case IP.Opcodes.IP_XCMP_XNL_DATA:
                    ProcessRDACPacket(datagram);
                    // Return rather than break: the forwarded handler builds and sends its own
                    // packet, and this packet is not sent.
                    return;
                case IP.Opcodes.CALL_CONTROL:
                    ProcessCallControlPacket(datagram);
                    return;
                case IP.Opcodes.IP_PVT_DATA_CALL:
                    IP_PVT_DATA_CALL ipvt = new IP_PVT_DATA_CALL(datagram.Data);
                    sb.Append("Control Data: " + ipvt.b_dataType.ToString());
                    break;
                default:
                    sb.Append(opcode.ToString());
                    return;
            }

            // Only the opcodes handled in this method reach this line; the cases that return never
            // set Packet Type.
            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", sb.ToString(), true);

            if (Source == Sources.IPSC)
            {
                // A peer is added as a site only when it is an XNL master, is not a satellite
                // receiver (Satellite Receiver ID 0) and has a non-zero peer ID. Each slot flag is
                // true when that slot's assignment text equals the MultiSiteCallSupport value, and
                // a missing assignment reads as "0".
                if (hasMnisPeerStatus && GWCommon.GetArrayBool ("Peer Services: XNL Master", packet.Decoder.Fields) && GWCommon.GetArrayUInt ("Satellite Receiver ID", packet.Decoder.Fields) == 0 && datagram.SourcePeerID.PeerID != 0)
                {
                    SiteListManager.AddSite((int)datagram.SourcePeerID.PeerID, 
                        GWCommon.StringCompare(GWEnumerations.StringValueOf(IP.SlotAssignments.MultiSiteCallSupport), GWCommon.GetArrayValue("Peer Mode: Slot 1 Assignment", packet.Decoder.Fields, "0")), 
                        GWCommon.StringCompare(GWEnumerations.StringValueOf(IP.SlotAssignments.MultiSiteCallSupport), GWCommon.GetArrayValue("Peer Mode: Slot 2 Assignment", packet.Decoder.Fields, "0")));
                }
            }

            // LE packets are never archived, and they are sent only when ReportLEPackets is set.
            packet.Archive = false;

            if (ReportLEPackets)
            {
                SendPacket(packet);
            }
        }

        /// <summary>
        /// Decodes wireline call control messages into a packet labelled "[WL] ...". Each known
        /// wireline opcode fills fields from its own decoder and adds position and frequency from
        /// the peer ID inside the message, not from the datagram sender. Call session status and
        /// unknown opcodes only set the packet type. The packet is sent in every case.
        /// </summary>
        private void ProcessCallControlPacket(LinkControlDatagram datagram)
        {
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            AddSiteID(datagram.SourcePeerID, packet);
            StringBuilder sb = new StringBuilder("[WL] ");

            // The generic decoder reads only the wireline opcode; each case then decodes the full
            // data again with its specific class.
            IP_CALL_CONTROL opcode_object = new IP_CALL_CONTROL(datagram.Data);

            switch (opcode_object.WirelineOpcode)
            {
                case IP.WirelineOpcodes.WL_REGISTRATION_REQUEST:
                    sb.Append("Registration Request");
                    WL_REGISTRATION_REQUEST reg_req = new WL_REGISTRATION_REQUEST(datagram.Data);
                    reg_req.FillPacketFields(ref packet);
                    AddChannelPosition(reg_req.PeerID, packet);
					AddChannelFrequency(reg_req.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_REGISTRATION_GENERAL_OPS:
                    sb.Append("Registration General Ops");
                    WL_REGISTRATION_GENERAL_OPS reg_gen_ops = new WL_REGISTRATION_GENERAL_OPS(datagram.Data);
                    reg_gen_ops.FillPacketFields(ref packet);
                    AddChannelPosition(reg_gen_ops.PeerID, packet);
					AddChannelFrequency(reg_gen_ops.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_REGISTRATION_STATUS:
                    sb.Append("Registration Status");
                    WL_REGISTRATION_STATUS reg_status = new WL_REGISTRATION_STATUS(datagram.Data);
                    reg_status.FillPacketFields(ref packet);
                    AddChannelPosition(reg_status.PeerID, packet);
					AddChannelFrequency(reg_status.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_CHNL_STATUS:
                    sb.Append("Channel Status");
                    WL_CHNL_STATUS chnl_status = new WL_CHNL_STATUS(datagram.Data);
                    chnl_status.FillPacketFields(ref packet);
                    AddChannelPosition(chnl_status.PeerID, packet);
					AddChannelFrequency(chnl_status.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_CHNL_STATUS_QUERY:
                    sb.Append("Channel Status Query");
                    WL_CHNL_STATUS_QUERY chnl_status_query = new WL_CHNL_STATUS_QUERY(datagram.Data);
                    chnl_status_query.FillPacketFields(ref packet);
                    AddChannelPosition(chnl_status_query.PeerID, packet);
					AddChannelFrequency(chnl_status_query.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_VC_CHNL_CTRL_REQUEST:
                    sb.Append("Call Channel Control Request");
                    WL_VC_CHNL_CTRL_REQUEST vc_chnl_ctrl_req = new WL_VC_CHNL_CTRL_REQUEST(datagram.Data);
                    vc_chnl_ctrl_req.FillPacketFields(ref packet);
                    AddChannelPosition(vc_chnl_ctrl_req.PeerID, packet);
					AddChannelFrequency(vc_chnl_ctrl_req.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_VC_CHNL_CTRL_STATUS:
                    sb.Append("Call Channel Control Status");
                    WL_VC_CHNL_CTRL_STATUS vc_chnl_ctrl_status = new WL_VC_CHNL_CTRL_STATUS(datagram.Data);
                    vc_chnl_ctrl_status.FillPacketFields(ref packet);
                    AddChannelPosition(vc_chnl_ctrl_status.PeerID, packet);
					AddChannelFrequency(vc_chnl_ctrl_status.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_VC_CSBK_CALL:
                    sb.Append("CSBK Call");
                    WL_VC_CSBK_CALL vc_csbk = new WL_VC_CSBK_CALL(datagram.Data);
                    vc_csbk.FillPacketFields(ref packet);
                    AddChannelPosition(vc_csbk.PeerID, packet);
					AddChannelFrequency(vc_csbk.PeerID.SiteAndPeerID, packet);
                    break;
                case IP.WirelineOpcodes.WL_VC_CALL_SESSION_STATUS:
                    sb.Append("Call Session Status");
                    break;
                default:
                    sb.Append(opcode_object.WirelineOpcode.ToString());
                    break;
            }

            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", sb.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID", datagram.SourcePeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID Alias", "Peer " + datagram.SourcePeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID", datagram.TargetPeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID Alias", "Peer " + datagram.TargetPeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Non-OTA", "1", true);
            SendPacket(packet);
        }

        //  Processing XCMP packets within XNL_DATA, which are encapsulated within XNL packets, 
        //    which are encapsulated within General Packet (IP_XCMP_XNL_DAT)
        private void ProcessRDACPacket(LinkControlDatagram datagram)
        {
            // Starts unarchived; only RSSI readings and slot disable requests and replies set
            // Archive to true below.
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            packet.Archive = false;
            AddSiteID(datagram.SourcePeerID, packet);
            StringBuilder sb = new StringBuilder("[RDAC] ");

            //  Decode XCMP Opcode
            IP_XCMP_XNL_DATA ipxnldata = new IP_XCMP_XNL_DATA(datagram.Data);

            // The XNL opcode is the ushort at payload bytes 2 and 3; the cursor is moved back
            // afterwards.
            Genesis.BitProcessor processor = new Genesis.BitProcessor(ipxnldata.Payload.ToArray(), false);
            processor.ByteCursor += 2;
            XNL.Opcodes xnlOpcode = (XNL.Opcodes)processor.GetUShort16();
            processor.ByteCursor -= 2;

            switch (xnlOpcode)
            {
                case XNL.Opcodes.XNL_DEVICE_MASTER_QUERY:
                    sb.Append("XNL Device Master Query");
                    break;
                case XNL.Opcodes.XNL_MASTER_STATUS_BROADCAST:
                    sb.Append("XNL Master Status Broadcast");
                    break;
                case XNL.Opcodes.XNL_AUTH_KEY_REQ:
                    sb.Append("XNL Authorization Key Request");
                    break;
                case XNL.Opcodes.XNL_AUTH_KEY_REPLY:
                    sb.Append("XNL Authorization Key Reply");
                    break;
                case XNL.Opcodes.XNL_CONNECTION_REQUEST:
                    sb.Append("XNL Connection Request");
                    break;
                case XNL.Opcodes.XNL_CONNECTION_REPLY:
                    sb.Append("XNL Connection Reply");
                    break;
                case XNL.Opcodes.XNL_DEVICE_SYSMAP_REQUEST:
                    sb.Append("XNL Device Sysmap Request");
                    break;
                case XNL.Opcodes.XNL_SYSMAP_BRDCST:
                    sb.Append("XNL Sysmap Broadcast");
                    break;
                case XNL.Opcodes.XNL_DATA_MSG_ACK:
                    sb.Append("XNL Data Message Ack");
                    break;
                case XNL.Opcodes.XNL_DATA_MSG:
                    // For XNL data messages, the XCMP opcode is the ushort at payload byte offset
                    // 14. The processor's byte list is what each XCMP decoder receives.
                    Genesis.BitProcessor processor2 = new Genesis.BitProcessor(ipxnldata.Payload.ToArray(), false);
                    processor2.ByteCursor = 14;
                    XCMP.Opcodes xcmpOpcode = (XCMP.Opcodes) processor2.GetUShort16();
                    processor2.ByteCursor -= 2;

                    byte[] bytes = processor2.ByteList.ToArray();

                    switch (xcmpOpcode)
                    {
                        case XCMP.Opcodes.XCMP_RADIO_STATUS_REQ:
                            sb.Append("Radio Status Request");
                            break;
                        case XCMP.Opcodes.XCMP_RADIO_STATUS_REPLY:
                            sb.Append("Radio Status Reply");

                            // Position comes from the sending peer.
                            XCMP.xcmp_radio_status_reply_t reply = new XCMP.xcmp_radio_status_reply_t(bytes);
                            AddChannelPosition(datagram.SourcePeerID, packet);
                            // Each field is written only when the reply carries it: a non-empty
                            // alias, a non-zero radio ID, the signaling mode flag, or a non-empty
                            // status.
                            if (!string.IsNullOrEmpty(reply.radioAlias))
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Alias", reply.radioAlias, true);
                            }

                            if (reply.radioID != 0)
                            {
                                // A non-zero radio ID is written as both the source peer ID and
                                // the source site ID.
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID", reply.radioID.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Site ID", reply.radioID.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Zone ID", ZoneID.ToString(), true);
                            }

                            if (reply.signalingModeSet)
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Signaling Mode", reply.signalingMode.ToString(), true);
                            }

                            // RSSI is written, and the packet archived, when at least one slot
                            // reading is non-zero. For example, readings of 0 and -95.5 store both
                            // values.
                            if ((reply.Slot1RSSI != 0f) || (reply.Slot2RSSI != 0f))
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Slot 1 RSSI", reply.Slot1RSSI.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Slot 2 RSSI", reply.Slot2RSSI.ToString(), true);

                                packet.Archive = true;
                            }

                            if (!string.IsNullOrEmpty(reply.status))
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Status", reply.status, true);
                            }
                            break;
                        case XCMP.Opcodes.XCMP_SUPER_BUNDLE_REQ:
                            sb.Append("Super Bundle Request");
                            break;
                        case XCMP.Opcodes.XCMP_SUPER_BUNDLE_REPLY:
                            sb.Append("Super Bundle Reply");
                            break;
                        case XCMP.Opcodes.XCMP_DEVICE_INIT_STATUS_BRDCST:
                            sb.Append("Device Initialization Status Broadcast");
                            break;
                        case XCMP.Opcodes.XCMP_SHUTDOWN_REQ:
                            sb.Append("Shutdown Request");
                            break;
                        case XCMP.Opcodes.XCMP_SHUTDOWN_REPLY:
                            sb.Append("Shutdown Reply");
                            break;
                        case XCMP.Opcodes.XCMP_SHUTDOWN_BRDCST:
                            sb.Append("Shutdown Broadcast");
                            break;
                        case XCMP.Opcodes.XCMP_ROS_CTRL_REQ:
                            sb.Append("Repeater Operation State Request");
                            break;
                        case XCMP.Opcodes.XCMP_ROS_CTRL_REPLY:
                            sb.Append("Repeater Operation State Reply");

                            //  Decode XCMP_ROS_CTRL_REPLY and add to packet
                            XCMP.xcmp_ros_ctrl_reply_t rosReply = new XCMP.xcmp_ros_ctrl_reply_t(bytes);

                            // Fields are decoded only for a reply with result 0 to function 0.
                            if (rosReply.result == 0 && rosReply.function == 0)
                            {
                                //	Enabled bit:            0 = Disabled; 1 = Enabled
                                //	Knockdown bit:		    0 = normal;   1 = KD
                                //	Locked bit:		        0 = unlocked; 1 = locked
                                //	Repeat bit:		        0 = off;      1 = on
                                RDACFields.EnabledStates enabledState = (RDACFields.EnabledStates)(rosReply.state & 0x0001);
                                // Each state bit is masked and shifted to 0 or 1. For state
                                // 0x000B, enabled is 1, knockdown is (0x000B & 0x0002) >> 1 = 1,
                                // locked is 0 and repeat is 1.
                                RDACFields.KnockdownStates knockdownState = (RDACFields.KnockdownStates)((rosReply.state & 0x0002) >> 1);
                                RDACFields.LockedStates lockedState = (RDACFields.LockedStates)((rosReply.state & 0x004) >> 2);
                                RDACFields.RepeatStates repeatState = (RDACFields.RepeatStates)((rosReply.state & 0x0008) >> 3);

                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Enabled State", enabledState.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Knockdown State", knockdownState.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Locked State", lockedState.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Repeat State", repeatState.ToString(), true);
                            }
                            break;
                        case XCMP.Opcodes.XCMP_ROS_CTRL_BRDCST:
                            sb.Append("Repeater Operation State Broadcast");
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_INTERFACE_CTRL_REQ:
                            // Clearing the builder drops the "[RDAC] " prefix, so the type is
                            // exactly "Slot Disable". The check after the switch depends on this:
                            // it keeps the fields set here and skips the generic peer fields.
                            sb.Clear();
                            sb.Append("Slot Disable");

                            XCMP.xcmp_repeater_interface_control_request repeaterInterfaceControlRequest = new XCMP.xcmp_repeater_interface_control_request(bytes);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Repeater State", repeaterInterfaceControlRequest.type.ToString(), true);
                            // The slot is zero-based in the message and shown one-based, so 0
                            // becomes "1".
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot Number", (repeaterInterfaceControlRequest.Slot + 1).ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "ID", repeaterInterfaceControlRequest.RadioID.ToString(), true);
                            // The requester is this program's own radio ID.
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Requester ID", peerManager.GenesisPeer.RadioId.ToString(), true);

                            // Site, position and frequency describe the repeater the request is
                            // addressed to, not its sender.
                            AddSiteID(datagram.TargetPeerID, packet);
                            AddChannelPosition(datagram.TargetPeerID, packet);
                            AddChannelFrequency(datagram.TargetPeerID.SiteAndPeerID, packet);

                            packet.Archive = true;
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_INTERFACE_CTRL_REPLY:
                            sb.Clear();
                            sb.Append("Slot Disable");

                            //  Decode XCMP_REPEATER_INTERFACE_CTRL_REPLY and add to packet
                            XCMP.xcmp_repeater_interface_control_reply repeaterInterfaceControlReply = new XCMP.xcmp_repeater_interface_control_reply(bytes);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Repeater State", repeaterInterfaceControlReply.type.ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot Number", (repeaterInterfaceControlReply.Slot + 1).ToString(), true);
                            // The ID is shown on success, or whenever the reply names a radio.
                            if (repeaterInterfaceControlReply.result == 0 || repeaterInterfaceControlReply.RadioID > 0)
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "ID", repeaterInterfaceControlReply.RadioID.ToString(), true);
                            }
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Repeater Command Result Code", repeaterInterfaceControlReply.result.ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Requester ID", peerManager.GenesisPeer.RadioId.ToString(), true);

                            AddChannelPosition(datagram.SourcePeerID, packet);
                            AddChannelFrequency(datagram.SourcePeerID.SiteAndPeerID, packet);
                            
                            // Result 0 is reported as Ack; any other code is reported as Nack.
                            if (repeaterInterfaceControlReply.result == 0)
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Ack", "1", true);
                            }
                            else
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Nack", "1", true);
                            }

                            packet.Archive = true;
                            break;
                        case XCMP.Opcodes.XCMP_VERSION_INFO_REQ:
                            sb.Append("Version Info Request");
                            break;
                        case XCMP.Opcodes.XCMP_VERSION_INFO_REPLY:
                            sb.Append("Version Info Reply");

                            //  Decode XCMP_VERSION_INFO_REPLY and add to packet
                            XCMP.xcmp_version_info_reply_t versionInfoReply = new XCMP.xcmp_version_info_reply_t(bytes);

                            if (!string.IsNullOrEmpty(versionInfoReply.softwareVersion))
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Firmware Version", versionInfoReply.softwareVersion, true);
                            }
                            break;
                        case XCMP.Opcodes.XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_REQ:
                            // These opcodes are reported with their IP, XNL and XCMP opcodes in
                            // name-and-hex form; for example, an XCMP value of 0x1A is written as
                            // "001A".
                            sb.Append("Motorola Proprietary: XCMP Opcode " + ((UInt16)xcmpOpcode).ToString("X4"));
                            RawDataDecoder.SetField(packet.Decoder.Fields, "IP Opcode", IP.Opcodes.IP_XCMP_XNL_DATA.ToString() + " (" + ((UInt16)IP.Opcodes.IP_XCMP_XNL_DATA).ToString("X2") + ")", true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "XNL Opcode", xnlOpcode.ToString() + " (" + ((UInt16)xnlOpcode).ToString("X4") + ")", true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "XCMP Opcode", xcmpOpcode.ToString() + " (" + ((UInt16)xcmpOpcode).ToString("X4") + ")", true);
                            break;
                        case XCMP.Opcodes.XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_REPLY:
                        case XCMP.Opcodes.XCMP_UNKNOWN_CONNECT_PLUS_OPCODE_BRDCST:
                            sb.Append("Motorola Proprietary: XCMP Opcode " + ((UInt16)xcmpOpcode).ToString("X4"));
                            RawDataDecoder.SetField(packet.Decoder.Fields, "IP Opcode", IP.Opcodes.IP_XCMP_XNL_DATA.ToString() + " (" + ((UInt16)IP.Opcodes.IP_XCMP_XNL_DATA).ToString("X2") + ")", true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "XNL Opcode", xnlOpcode.ToString() + " (" + ((UInt16)xnlOpcode).ToString("X4") + ")", true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "XCMP Opcode", xcmpOpcode.ToString() + " (" + ((UInt16)xcmpOpcode).ToString("X4") + ")", true);
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_DIGITAL_VOTING_CONTROL_REQ:
                            sb.Append("Repeater Digital Voting Control Request");
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_DIGITAL_VOTING_CONTROL_REPLY:
                            sb.Append("Repeater Digital Voting Control Reply");
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_DIGITAL_VOTING_CONTROL_BRDCST:
                            sb.Append("Repeater Digital Voting Control Broadcast");
                            break;
                        case XCMP.Opcodes.XCMP_ALARM_CTRL_REQ:
                            sb.Append("Alarm Control Request");
                            break;
                        case XCMP.Opcodes.XCMP_ALARM_CTRL_REPLY:
                            sb.Append("Alarm Control Reply");

                            //  Decode XCMP_ALARM_CTRL_REPLY and add to packet
                            XCMP.xcmp_alarm_ctrl_reply_t alarmReply = new XCMP.xcmp_alarm_ctrl_reply_t(bytes);

                            int alarmNumber = 0;
                            // Each alarm gets fields with a two-digit index ("Alarm 00 Name",
                            // "Alarm 01 Name", and so on) plus a separate Diagnostic packet tied
                            // to the sending peer.
                            foreach (XCMP.alarm_data alarmData in alarmReply.alarmData)
                            {
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm " + alarmNumber.ToString("d2") + " Name", alarmData.name.ToString(), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm " + alarmNumber.ToString("d2") + " State", GWEnumerations.StringValueOf (alarmData.state), true);
                                RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm " + alarmNumber.ToString("d2") + " Type", alarmData.type.ToString(), true);
                                CreateDiagnostic(new XCMP.alarm_data_with_peer_id(alarmData, datagram.SourcePeerID));
                                alarmNumber++;
                            }
                            break;
                        case XCMP.Opcodes.XCMP_ALARM_CTRL_BRDCST:
                            sb.Append("Alarm Control Broadcast");
                            
                            XCMP.xcmp_alarm_ctrl_broadcast_t alarmBrdcst = new XCMP.xcmp_alarm_ctrl_broadcast_t(bytes);

                            RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm Name", alarmBrdcst.alarmData.name.ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm State", GWEnumerations.StringValueOf(alarmBrdcst.alarmData.state), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm Type", alarmBrdcst.alarmData.type.ToString(), true);
                            // A broadcast carries one alarm, so its fields are unnumbered; it also
                            // yields a Diagnostic packet.
                            CreateDiagnostic(new XCMP.alarm_data_with_peer_id(alarmBrdcst.alarmData, datagram.SourcePeerID));
                            break;
                        case XCMP.Opcodes.XCMP_CHAN_SELECTION_REQ:
                            sb.Append("Channel Selection Request");
                            break;
                        case XCMP.Opcodes.XCMP_CHAN_SELECTION_REPLY:
                            sb.Append("Channel Selection Reply");
                            break;
                        case XCMP.Opcodes.XCMP_CLONE_READ_REQ:
                            sb.Append("Clone Read Request");
                            break;
                        case XCMP.Opcodes.XCMP_CLONE_READ_REPLY:
                            sb.Append("Clone Read Reply");
                            //  Decode XCMP_CLONE_READ_REPLY and add to packet
                            XCMP.xcmp_clone_read_reply_t readReply = new XCMP.xcmp_clone_read_reply_t(bytes);

                            // Only the Rx frequency, Tx frequency and channel alias blocks are
                            // used; other field IDs are ignored.
                            foreach (XCMP.clone_data_reply block in readReply.block_list)
                            {
                                XCMP.clone_data_reply cloneReply = block;

                                if (cloneReply.BasicCloneData.FieldID == XCMP.clone_data.FieldIDs.RxFrequency)
                                {
                                    Genesis.BitProcessor rpRx = new BitProcessor(cloneReply.FieldValue, false);
                                    // The raw value is multiplied by 5 below; for example,
                                    // 90000000 becomes 450000000.
                                    uint rxFreq = rpRx.GetUInt32();
                                    rxFreq *= 5;	//	convert 1.25kHz units to Hz.
                                    RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Rx Frequency", rxFreq.ToString(), true);
                                    RawDataDecoder.SetField(packet.Decoder.Fields, "RxFrequency", rxFreq.ToString(), true);  // Used by Frequency Sniffer
                                }

                                if (cloneReply.BasicCloneData.FieldID == XCMP.clone_data.FieldIDs.TxFrequency)
                                {
                                    Genesis.BitProcessor rpTx = new BitProcessor(cloneReply.FieldValue, false);
                                    uint txFreq = rpTx.GetUInt32();
                                    txFreq *= 5;	//	convert 1.25kHz units to Hz.
                                    RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Tx Frequency", txFreq.ToString(), true);
                                    RawDataDecoder.SetField(packet.Decoder.Fields, "Frequency", txFreq.ToString(), true);  // Used by Frequency Sniffer
                                    // Channel position is added only along with the Tx frequency
                                    // block.
                                    AddChannelPosition(datagram.SourcePeerID, packet);
                                }

                                if (cloneReply.BasicCloneData.FieldID == XCMP.clone_data.FieldIDs.ChannelAlias)
                                {
                                    Genesis.BitProcessor rpRcvdChannelAlias = new BitProcessor(cloneReply.FieldValue, false);
                                    // The alias length comes from FieldValueSize, and
                                    // DecodeUnicodeBigEndianString decodes all but the last two
                                    // bytes.
                                    List<byte> bytes2 = rpRcvdChannelAlias.GetBytes((int)cloneReply.FieldValueSize);
                                    string str = DecodeUnicodeBigEndianString(bytes2);
                                    RawDataDecoder.SetField(packet.Decoder.Fields, "Repeater Channel Name", str.ToString(), true);
                                }
                            }
                            break;
                        case XCMP.Opcodes.XCMP_REPEATER_INTERFACE_CTRL_BRDCST:
                            sb.Append("Repeater Interface Control Broadcast");

                            //  Decode XCMP_REPEATER_INTERFACE_CTRL_BRDCST and add to packet
                            XCMP.xcmp_repeater_interface_control_broadcast repeaterInterfaceControlBroadcast = new XCMP.xcmp_repeater_interface_control_broadcast(bytes);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Repeater State", repeaterInterfaceControlBroadcast.type.ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot Number", (repeaterInterfaceControlBroadcast.Slot + 1).ToString(), true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Radio ID to Disable", repeaterInterfaceControlBroadcast.RadioID.ToString(), true);

                            // Position and frequency come from the target peer, the same as for
                            // the request.
                            AddChannelPosition(datagram.TargetPeerID, packet);
                            AddChannelFrequency(datagram.TargetPeerID.SiteAndPeerID, packet);
                            break;
                        default:
                            // Unknown XCMP opcodes are flagged Corrupt, with the opcode as four
                            // hex digits in the reason.
                            sb.Append("XNL_DATA_MSG");
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Corrupt", "1", true);
                            RawDataDecoder.SetField(packet.Decoder.Fields, "Reason", "Unknown XCMP opcode " + ((UInt16)xcmpOpcode).ToString("X4"), true);
                            break;
                    }
                    break;
                default:
                    // Unknown XNL opcodes are flagged Corrupt in the same way.
                    sb.Append("XNL_DATA_MSG");
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Corrupt", "1", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Reason", "Unknown XNL opcode " + ((UInt16)xnlOpcode).ToString("X4"), true);
                    break;
            }

            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", sb.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Non-OTA", "1", true);

            // Slot Disable packets keep the ID, requester and target-site fields set above and
            // skip the generic source and target peer fields.
            if (GWCommon.StringCompare(sb.ToString(), "Slot Disable") == false)
            {
                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID", datagram.SourcePeerID.PeerID.ToString(), true);
                RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID Alias", "Peer " + datagram.SourcePeerID.PeerID.ToString(), true);
                RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID", datagram.TargetPeerID.PeerID.ToString(), true);
                RawDataDecoder.SetField(packet.Decoder.Fields, "Target Peer ID Alias", "Peer " + datagram.TargetPeerID.PeerID.ToString(), true);
            }

            SendPacket(packet);
        }

        /// <summary>
        /// Sends MNIS triggers when an MNIS peer's status is first seen or differs from the stored
        /// one, then stores the new status. FaultCondition sends MNIS Fault Set; any other status
        /// sends MNIS Fault Clear followed by MNIS Online Set. For example, a non-fault status
        /// received twice and then FaultCondition sends Clear and Online Set, then nothing, then
        /// Fault Set. Peers without the MNIS flag are ignored.
        /// </summary>
        private void CheckMnisStatus(bool isMnis, PeerIDField mnisPeerId, IP.MnisStatuses status, GenWatch3DataPacket apacket)
        {
            if (!isMnis)
            {
                return;
            }

            bool peerPacketIsButNotInSitelist = false;

            // A first sighting is stored and treated as a change, so the peer's initial state is
            // announced.
            if (!LastMnisPeerStatus.ContainsKey (mnisPeerId.SiteAndPeerID))
            {
                peerPacketIsButNotInSitelist = true;
                LastMnisPeerStatus.Add(mnisPeerId.SiteAndPeerID, status);
            }                    

            if (peerPacketIsButNotInSitelist || LastMnisPeerStatus[mnisPeerId.SiteAndPeerID] != status)
            {
                if (status == IP.MnisStatuses.FaultCondition)
                {
                    SendMnisTriggerPacket(mnisPeerId, "MNIS Fault", "Set", apacket);
                }
                else
                {
                    SendMnisTriggerPacket(mnisPeerId, "MNIS Fault", "Clear", apacket);
                    SendMnisTriggerPacket(mnisPeerId, "MNIS Online", "Set", apacket);
                }

                // Storing the status after sending means the next packet with the same status
                // sends nothing.
                LastMnisPeerStatus[mnisPeerId.SiteAndPeerID] = status;
            }
        }

        /// <summary>
        /// Builds a GW_Trigger packet and puts it straight on GenericPacketsOut, so SendPacket's
        /// licence and radio filters do not apply to it. The Site ID comes from the settings of the
        /// LE packet being decoded.
        /// </summary>
        private void SendMnisTriggerPacket(PeerIDField mnisPeerId, string triggerType, string triggerState, GenWatch3DataPacket apacket)
        {
            TriggerPacket packet = new TriggerPacket();
            packet.PacketType = "Trigger";
            packet.Source = "GW_TRBO";
            packet.Namespace = "GW_Trigger";

            packet.Add("Type", triggerType);
            packet.Add("Connection", Alias);
            packet.Add("Wacn ID", WacnID);
            packet.Add("System ID", SystemID.ToString("X"));
            packet.Add("Zone ID", ZoneID.ToString());
            packet.Add("Site ID", GWCommon.GetArrayUInt("Site ID", apacket.Decoder.Settings).ToString());
            packet.Add("Peer ID", mnisPeerId.PeerID.ToString());
            packet.Add("Trigger State", triggerState);
            packet.Add("Timestamp", DateTime.Now.ToOADate().ToString());
            packet.Add("RepeatInList", "0");
            GenericPacketsOut.Enqueue(packet);
        }

        //  Process IPSC packets within all other opcodes
        private void ProcessMultiSitePacket(Datagram datagram)
        {
            // Routes IPSC multi-site datagrams by the opcode in the first data byte; unknown
            // opcodes become Corrupt packets.
            IP.Opcodes opcode = (IP.Opcodes) datagram.Data[0];

            switch (opcode)
            {
                case IP.Opcodes.IP_CALL_TRANSMISSION_STATUS:
                    ProcessCallTransmissionStatus(datagram);
                    return;
                case IP.Opcodes.IP_CALL_CONTROL_NOTIFICATION:
                    ProcessCallControlNotification(datagram);
                    return;
                case IP.Opcodes.IP_REPEATER_BLOCKED_INDICATION:
                    ProcessRepeatBlockedIndication(datagram);
                    return;
                default:
                    ProcessUnsupportedPacketType(datagram, opcode);
                    return;
            }
        }

        //  Decode Big Endian Unicode string from byte list
        public string DecodeUnicodeBigEndianString(List<byte> byteList)
        {
            // Decodes UTF-16 big-endian text from all but the final two bytes; for example, 00 41
            // 00 42 00 00 gives "AB". The list must hold at least two bytes.
            byte[] bytes = byteList.ToArray();
            string retval = string.Empty;

            var oEncoding = System.Text.Encoding.BigEndianUnicode;
            char[] oCharArray = new char[oEncoding.GetCharCount(bytes, 0, bytes.Length - 2) ];
            oEncoding.GetChars(bytes, 0, bytes.Length - 2, oCharArray, 0);
            retval = new string(oCharArray);

            return retval;
        }
        
        /// <summary>
        /// Decodes a call transmission status and routes it by call type. Voice and data calls go
        /// to ProcessCall, CSBK preambles to ProcessCsbkPreamble, emergency preambles are sent as
        /// activity, and radio command requests and responses go to CreateCommandFromCTS. For any
        /// other call type only the Packet Type field is set, and the method returns without
        /// calling SendPacket.
        /// </summary>
        private void ProcessCallTransmissionStatus(Datagram data)
        {
            RCM_CALL_TRANSMISSION_STATUS callPacket = new RCM_CALL_TRANSMISSION_STATUS(data.Data);
            bool isDataRevert = false;
            // The lock covers only the data revert lookup; an unknown peer counts as not in data
            // revert.
            lock (peerManager.PeerListLock)
            {
                if (peerManager.Peers.ContainsKey(callPacket.PeerID.SiteAndPeerID))
                {
                    isDataRevert = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].IsDataRevert();
                }
            }

            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            RawDataDecoder.SetField(packet.Decoder.Fields, "Peer Id", callPacket.PeerID.PeerID.ToString(), true);
            AddSiteID(callPacket.PeerID, packet);
            AddChannelPosition(callPacket.PeerID, packet);
			AddChannelFrequency(callPacket.PeerID.SiteAndPeerID, packet);
            // Slot Number comes from GetSlotNumber, using Source and the peer's data revert state.
            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot Number", callPacket.GetSlotNumber(Source, isDataRevert).ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "CTS Source Peer ID", callPacket.SourcePeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "CTS Status", callPacket.CallStatus.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "CTS Call Type", callPacket.CallType.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "CTS Call Sequence Number", callPacket.CallSequenceNumber.ToString(), true);

            switch (callPacket.CallType)
            {
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyVoiceCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupVoiceCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateVoiceCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.AllCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.ConfirmedDataResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupPhoneCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivatePhoneCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleGroupDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PhoneAllCall:
                    ProcessCall(callPacket, packet);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateCSBKCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleGroupCSBKCall:
                    ProcessCsbkPreamble(callPacket, packet);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleEmergencyCall:
                    // Emergency preambles are reported once as activity and do not open a call.
                    AddActivityInformation(callPacket, ref packet, peerManager.GenesisPeer.RadioId);
                    SendPacket(packet);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyCSBKAlarmRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyCSBKAlarmResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateCallRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateCallResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitRequest:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitResponse:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitResponse:
                    CreateCommandFromCTS(callPacket, packet);
                    return;
                default:
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Call Transmission Status", true);
                    return;
            }
        }

        /// <summary>
        /// Reports both slot states of a peer and copies them into that peer's channels, then
        /// checks all-trunks-busy again. LinkedCapacityPlus checks per site; other sources check
        /// system-wide.
        /// </summary>
        private void ProcessCallControlNotification(Datagram data)
        {
            RCM_CALL_CONTROL_NOTIFICATION callPacket = new RCM_CALL_CONTROL_NOTIFICATION(data.Data);
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Call Control Notification", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot 1 Status", callPacket.Slot1CallState.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Slot 2 Status", callPacket.Slot2CallState.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Peer Id", callPacket.PeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Id", callPacket.i_peerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Id Alias", "Peer " + callPacket.i_peerID.ToString(), true);
            AddSiteID(callPacket.PeerID, packet);
            AddChannelPosition(callPacket.PeerID, packet);
			AddChannelFrequency(callPacket.PeerID.SiteAndPeerID, packet);

            //  Update the peer list with the states of the slots being controlled by the peer
            if (PeerExistsInList(callPacket.PeerID.SiteAndPeerID))
            {
                lock (peerManager.PeerListLock)
                {
                    // Channels[0] holds slot 1 and Channels[1] holds slot 2.
                    peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels[0].Status = callPacket.Slot1CallState;
                    peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels[1].Status = callPacket.Slot2CallState;
                }
            }

            packet.Archive = false;
            SendPacket(packet);

            // The site ID part of the peer identifier selects which LinkedCapacityPlus site is
            // checked.
            if (Source == Sources.LinkedCapacityPlus)
            {
                CheckForAllTrunksBusyOnLcpSite(callPacket.PeerID.SiteID);
                return;
            }

            CheckForAllTrunksBusy();
        }

        /// <summary>
        /// Turns repeat-blocked indications into BSI start and end packets, FCC signal interference
        /// diagnostics, or a generic Repeat Blocked Indication packet. When
        /// IgnoreFccSignalInterference is set, interference statuses return before SendPacket and
        /// nothing is sent.
        /// </summary>
        private void ProcessRepeatBlockedIndication(Datagram data)
        {
            RCM_REPEAT_BLOCKED_INDICATION indPacket = new RCM_REPEAT_BLOCKED_INDICATION(data.Data);
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            RawDataDecoder.SetField(packet.Decoder.Fields, "Peer Id", indPacket.i_peerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Id", indPacket.i_peerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer Id Alias", "Peer " + indPacket.i_peerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Block Status", indPacket.BlockStatus.ToString(), true);
            AddSiteID(indPacket.PeerID, packet);
			AddChannelFrequency(indPacket.PeerID.SiteAndPeerID, packet);
            AddChannelPosition(indPacket.PeerID, packet);

            switch (indPacket.BlockStatus)
            {
                // BSI start and end packets share their fields except for the Start or End flag.
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.StartOfCWIDOrBSIRepeat:
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Base Station Identification", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Start", "1", true);
                    break;
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.EndOfCWIDOrBSIRepeat:
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Base Station Identification", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "End", "1", true);
                    break;
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.StartOfFCCType1SignalInterference:
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.StartOfFCCType2SignalInterference:
                    if (IgnoreFccSignalInterference)
                    {
                        return;
                    }

                    CreateFccSignalInterferenceDiag(indPacket.PeerID, XCMP.alarm_data.States.Released, packet);
                    break;
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.EndOfFCCType1SignalInterference:
                case RCM_REPEAT_BLOCKED_INDICATION.RepeatBlockStatuses.EndOfFCCType2SignalInterference:
                    if (IgnoreFccSignalInterference)
                    {
                        return;
                    }

                    CreateFccSignalInterferenceDiag(indPacket.PeerID, XCMP.alarm_data.States.Detected, packet);
                    break;
                default:
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Repeat Blocked Indication", true);
                    break;
            }

            SendPacket(packet);
        }
        
        /// <summary>
        /// Sends a Corrupt packet for an opcode with no handler; for example, an undefined value
        /// 154 reads "Opcode 9A (154) not supported.". When there are at least five data bytes, the
        /// peer ID is read from them so the packet still gets site, position and frequency.
        /// </summary>
        private void ProcessUnsupportedPacketType(Datagram datagram, IP.Opcodes opcode)
        {
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            RawDataDecoder.SetField(packet.Decoder.Fields, "Corrupt", "1", true);
            String reason;
            // The reason is set only when there is an opcode byte.
            if (datagram.Data.Length > 0)
            {
                reason = String.Format("Opcode {0} ({1}) not supported.", ((int)opcode).ToString("X2"), opcode);
                RawDataDecoder.SetField(packet.Decoder.Fields, "Reason", reason, true);
            }
            // if it is packet enough to attempt to parse PeerID via PeerLib.PeerIDField  
            if (datagram.Data.Length >= 5)
            {                
                PeerIDField peerid = new PeerIDField();
                // Bytes 1 to 4 follow the opcode and form the peer ID.
                byte[] bytes = { datagram.Data[1], datagram.Data[2], datagram.Data[3], datagram.Data[4] };
                peerid.Bytes = bytes;
                AddSiteID(peerid, packet);
                AddChannelPosition(peerid, packet);
				AddChannelFrequency(peerid.SiteAndPeerID, packet);    
            }            

            SendPacket(packet);
        }

        /// <summary>
        /// Maps a call status onto the call's lifecycle. CallStartedSuccessfully opens a call; the
        /// listed failures and CallEndedSuccessfully close it; any other status is sent as an
        /// unarchived Call Transmission Status packet.
        /// </summary>
        private void ProcessCall(RCM_CALL_TRANSMISSION_STATUS callPacket, GenWatch3DataPacket apacket)
        {
            switch (callPacket.CallStatus)
            {
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully:
                    CreateStartOfCallFromCTS(callPacket, apacket);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.RaceConditionFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.SignalInterferenceFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.OTARepeatDisabledFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.OtherUnknownCallFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.HigherPriorityCallTakeoverFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.TransmitInterruptedCallFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.TOTExpiryPrematureCallEndFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CWIDInProgressFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.InvalidOrProhibitedCallFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallEndedSuccessfully:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.AllChannelsBusyFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.SubscriberDestinationBusyFailure:
                case RCM_CALL_TRANSMISSION_STATUS.CallStatuses.DestinationSlotBusyFailure:
                    CreateEndOfCallFromCTS(callPacket, apacket);
                    return;
                default:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Transmission Status", true);
                    apacket.Archive = false;
                    SendPacket(apacket);
                    return;
            }
        }

        /// <summary>
        /// Opens a call. Earlier calls from the same source on the same peer are ended first, but
        /// they remain in CurrentCalls until the loop drains CallEndQueue, so GetConversationNumber
        /// may still find one and give the new call its conversation number. The new CallObject
        /// starts its timeout timer and is stored under a new call index. UpdateChannel then
        /// records that index on the peer's channel, which is how the later end status finds the
        /// call.
        /// </summary>
        private void CreateStartOfCallFromCTS(RCM_CALL_TRANSMISSION_STATUS callPacket, GenWatch3DataPacket apacket)
        {
            EndOverlappingCalls(apacket.TimeStamp, callPacket);
            // The start packet has zero elapsed time, because its start and end timestamps are the
            // same.
            GenWatch3DataPacket.AddElapsedTime(DateTime.FromOADate(apacket.TimeStamp), DateTime.FromOADate(apacket.TimeStamp), apacket);
            // This counter is shared with busy records, so calls and busies draw keys for
            // CurrentCalls from the same sequence.
            this.CurrentCallIndex++;
            long conversationNumber = GetConversationNumber(callPacket);
            // A copy is taken so that later site list changes do not alter this call's record.
            IPSCSiteListManager tempSiteList = SiteListManager != null ? SiteListManager.Copy() : null;
            CallObject co = null;

            try
            {
                bool isDataRevert = false;
                lock (peerManager.PeerListLock)
                {
                    if (peerManager.Peers.ContainsKey(callPacket.PeerID.SiteAndPeerID))
                    {
                        isDataRevert = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].IsDataRevert();
                    }
                }
                int slotNumber = callPacket.GetSlotNumber(Source, isDataRevert);

                // A slot number of 0 means GetSlotNumber could not place the call. The raw status
                // bytes are logged as hex and slot 1 is used instead.
                if (slotNumber == 0)
                {
                    BitProcessor processor = callPacket.GetBytes();
                    processor.ResetCursors();
                    List<byte> bytes = processor.GetBytes(processor.BytesLeft);

                    string bytesToLog = BitConverter.ToString(bytes.ToArray()).Replace("-", string.Empty);
                    ErrorHandler elh = new ErrorHandler("GenWatchServiceLog");
                    string message = "Peer Id: " + callPacket.PeerID.PeerID.ToString() + "; isDataRevert: " + isDataRevert.ToString() + "\n:" + bytesToLog;
                    elh.LogError(MethodBase.GetCurrentMethod(), "Invalid Slot Number", message, SysLogPacket.SysLogLevels.CRITICAL);
                    elh.Dispose();
                    slotNumber = 1;
                }

                // GetSourceSiteID picks the site credited as the call's origin.
                int sourceSiteId = GetSourceSiteID(callPacket.PeerID, callPacket.SourceID);
                co = new CallObject(CallObject.Types.Call, callPacket.CallType, callPacket.PeerID, slotNumber, sourceSiteId, callPacket.SourceID, callPacket.TargetID, this.CurrentCallIndex, conversationNumber, DateTime.FromOADate(apacket.TimeStamp), tempSiteList);
                // When the timer expires, co_OnCallTimeout queues a CallTimeout datagram for the
                // live data thread.
                co.OnCallTimeout += new CallObject.CallTimeoutEventHandler(co_OnCallTimeout);
                co.CallTimer.Start();
                // If an index were already present, SortedList.Add would throw, and the finally
                // block would then dispose this object.
                CurrentCalls.Add(co.CallIndex, co);
                StoreCallInformation(ref apacket, co);
                AddCallInformation(ref apacket, co);
                // This must come after the Add: from here on the channel points at this index,
                // ready for the end status.
                UpdateChannel(callPacket, co);
                co = null;  // so that do not dispose as it will be handled when call end packet arrives 
            }
            finally
            {
                // co is still non-null here only when an exception was thrown before ownership
                // passed to CurrentCalls; the exception still propagates after disposal.
                if (co != null)
                    co.Dispose();
            }

            // The start packet marks the first start of the call under the new index.
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Channel Assignment", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Index", this.CurrentCallIndex.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Second Word", "0", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "First Start Of Call", "1", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital", "1", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Coded", "0", true);

            SendPacket(apacket);
        }

        /// <summary>
        /// Radio command CSBKs are reported as activity only on CallStartedSuccessfully; other
        /// statuses become an unarchived Call Transmission Status packet. Both kinds are sent.
        /// </summary>
        private void CreateCommandFromCTS(RCM_CALL_TRANSMISSION_STATUS callPacket, GenWatch3DataPacket apacket)
        {
            if (callPacket.CallStatus == RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully)
            {
                AddActivityInformation(callPacket, ref apacket, peerManager.GenesisPeer.RadioId);
            }
            else
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Transmission Status", true);
                apacket.Archive = false;
            }
            
            SendPacket(apacket);
        }

        /// <summary>
        /// Records the new call on the peer channel for its slot: source, target, call index, start
        /// time and conversation number. CreateEndOfCallFromCTS later finds the call through this
        /// channel's CallIndex, and GetConversationNumber reads its ConversationNumber. An
        /// out-of-range slot index is logged with the raw bytes and channel 0 is used; unknown
        /// peers are skipped.
        /// </summary>
        private void UpdateChannel(RCM_CALL_TRANSMISSION_STATUS callPacket, CallObject co)
        {
            if(!PeerExistsInList(callPacket.PeerID.SiteAndPeerID))
            {
                return;
            }

            int slotIndex = 0;
            Channel ch = null;
            lock (peerManager.PeerListLock)
            {
                // The slot index is zero-based and depends on the peer's data revert state.
                slotIndex = callPacket.GetSlotIndex(Source, peerManager.Peers[callPacket.PeerID.SiteAndPeerID].IsDataRevert());
                if (slotIndex < 0 || slotIndex >= peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels.Count)
                {
                    BitProcessor processor = callPacket.GetBytes();
                    processor.ResetCursors();
                    List<byte> bytes = processor.GetBytes(processor.BytesLeft);

                    string bytesToLog = BitConverter.ToString(bytes.ToArray()).Replace("-", string.Empty);
                    ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "SlotIndex out of Range", string.Format("SlotIndex {0} is out of index scope for peerManager.Peers[{1}].Channels:\n{2}", slotIndex.ToString(), callPacket.PeerID.PeerID.ToString(), bytesToLog), SysLogPacket.SysLogLevels.ERROR);
                    slotIndex = 0;
                }

                ch = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels[slotIndex];
                
                if (ch != null)
                {
                    ch.Source = co.SourceID;
                    ch.Target = co.TargetID;
                    ch.CallIndex = co.CallIndex;
                    ch.SOCTimestamp = co.StartTimestamp;
                    ch.ConversationNumber = co.ConversationNumber;
                }
            }
        }

        /// <summary>
        /// Continues the conversation of a radio that already has exactly one matching open call,
        /// by reading the conversation number stored on that call's peer channel. Otherwise,
        /// including when several calls match, it starts a new number; for example, with
        /// CurrentConversationNumber at 7 and no open call from the source, the result is 8.
        /// </summary>
        private long GetConversationNumber(RCM_CALL_TRANSMISSION_STATUS callPacket)
        {
            uint peer;
            int slot;
            long retval;

            if (GetSlotOfCurrentCall(callPacket.SourceID, out peer, out slot) == GetSlotResults.Success)
            {
                object PeerListLock = null;
                bool lockWasTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(PeerListLock = peerManager.PeerListLock, ref lockWasTaken);
                    // A peer removed since the call started, or a slot beyond the peer's channels,
                    // gives conversation number 0.
                    if (!peerManager.Peers.ContainsKey(peer))
                        return 0;
                    if (slot >= peerManager.Peers[peer].Channels.Count)
                        return 0;
                    retval = peerManager.Peers[peer].Channels[slot].ConversationNumber;
                }
                finally
                {
                    if (lockWasTaken) System.Threading.Monitor.Exit(PeerListLock);
                }
            }
            else
            {
                CurrentConversationNumber++;
                retval = CurrentConversationNumber;
            }

            return retval;
        }

        /// <summary>
        /// Closes the call on the peer slot named by the status. The call is looked up by the
        /// CallIndex that UpdateChannel stored on the channel, and its source, target and type are
        /// refreshed from this status. If no call has that index, the packet is sent as Corrupt
        /// with "Call Index not found". Unknown peers return without sending anything.
        /// </summary>
        private void CreateEndOfCallFromCTS(RCM_CALL_TRANSMISSION_STATUS callPacket, GenWatch3DataPacket apacket)
        {
            if (!PeerExistsInList(callPacket.PeerID.SiteAndPeerID))
            {
                return;
            }

            bool isDataRevert = false;
            int peerChannelsCount = 0;

            lock (peerManager.PeerListLock)
            {
                isDataRevert = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].IsDataRevert();
                peerChannelsCount = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels.Count;
            }

            int slotIndex = callPacket.GetSlotIndex(Source, isDataRevert);

            // A bad slot index is logged and replaced with 0, as in UpdateChannel.
            if (slotIndex < 0 || slotIndex >= peerChannelsCount)
            {
                BitProcessor processor = callPacket.GetBytes();
                processor.ResetCursors();
                List<byte> bytes = processor.GetBytes(processor.BytesLeft);

                string bytesToLog = BitConverter.ToString(bytes.ToArray()).Replace("-", string.Empty);
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "SlotIndex out of Range", string.Format("SlotIndex {0} is out of index scope for peerManager.Peers[{1}].Channels:\n{2}", slotIndex.ToString(), callPacket.PeerID.PeerID.ToString(), bytesToLog), SysLogPacket.SysLogLevels.ERROR);
                slotIndex = 0;
            }

            Channel ch;
            long callIndex;
            lock (peerManager.PeerListLock)
            {
                ch = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].Channels[slotIndex];
                // The call index is copied out under the lock; the CurrentCalls lookup happens
                // after the lock is released.
                callIndex = ch.CallIndex;
            }

            if (CurrentCalls.ContainsKey (callIndex))
            {
                //  Retrieve the call
                CallObject call = CurrentCalls[callIndex];

                //  Populate Call Object with information
                string reason = string.Empty;

                call.SourceID = callPacket.SourceID;
                call.TargetID = callPacket.TargetID;
                call.CallType = callPacket.CallType;

                // A successful end carries an empty reason; any other status uses its name as the
                // reason.
                if (callPacket.CallStatus != RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallEndedSuccessfully)
                {
                    reason = callPacket.CallStatus.ToString();
                }

                CreateEndOfCall(reason, call, ref apacket);
            }
            else
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Transmission Status", true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Call Index not found", true);
            }

            SendPacket(apacket);
        }

        /// <summary>
        /// Fills an End Of Call packet and queues the call for removal, but does not send the
        /// packet; callers do that. Removal goes through CallEndQueue because callers such as
        /// EndAllCallsAndBusies are enumerating CurrentCalls, and a SortedList may not change
        /// during enumeration. A call index that is already queued is logged and not added again.
        /// </summary>
        private void CreateEndOfCall(string reason, CallObject call, ref GenWatch3DataPacket apacket)
        {
            // Stopping the timer keeps it from queuing a CallTimeout for a call that has already
            // been ended here.
            call.CallTimer.Stop();
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "End Of Call", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Index", call.CallIndex.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Conversation Number", call.ConversationNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital", "1", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Coded", "0", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", reason, true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Start Of Call Timestamp", call.StartTimestamp.ToOADate().ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "End Of Call Timestamp", apacket.TimeStamp.ToString(), true);
            GenWatch3DataPacket.AddElapsedTime(call.StartTimestamp, DateTime.FromOADate(apacket.TimeStamp), apacket);

            AddCallInformation(ref apacket, call);

            if (!CallEndQueue.Contains(call.CallIndex))
            {
                CallEndQueue.Enqueue(call.CallIndex);
            }
            else
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Call Index Already Enqueued", "Call index " + call.CallIndex + " was already enqueued in the Call End Queue and has not been re-enqueued.", SysLogPacket.SysLogLevels.ERROR);
            }
        }

        /// <summary>
        /// Fills an End Of Busy packet for a busy record and queues its index for removal; callers
        /// send the packet. Clearing AllTrunksBusyStarted lets CheckForAllTrunksBusy open a new
        /// busy record when the condition returns. Elapsed time runs from the stored start time to
        /// now.
        /// </summary>
        private void CreateEndOfBusy(string reason, long callIndex, DateTime SOCTimestamp, ref GenWatch3DataPacket AtbPacket, IPSCSiteListManager siteListManager)
        {
            peerManager.AllTrunksBusyStarted = false;
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Packet Type", "End Of Busy", true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Busy", "1", true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Call Index", callIndex.ToString(), true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Busy Reason", "All Trunks Busy", true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Reason", reason, true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Digital", "1", true);

            if (Source == Sources.IPSC)
            {
                // IPSC busies are system-wide, so the Site ID is 0 and the individual sites go in
                // Busy Site ID List.
                AtbPacket.Decoder.SetSettingByName("Site ID", "0");
            }

            if (siteListManager != null)
            {
                RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Busy Site ID List", siteListManager.SiteList, true);
            }

            //  This is a required field, as historical and live call details do not have site information in the Settings
            if (Source == Sources.LinkedCapacityPlus && !siteListManager.SiteList.Contains(",") && !String.IsNullOrEmpty(siteListManager.SiteList))
            {
                // A site list with one entry and no comma becomes the Site ID setting; a list
                // containing a comma leaves the Site ID unchanged.
                AtbPacket.Decoder.SetSettingByName("Site ID", siteListManager.SiteList);
            }

            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "Start Of Busy Timestamp", SOCTimestamp.ToOADate().ToString(), true);
            RawDataDecoder.SetField(AtbPacket.Decoder.Fields, "End Of Busy Timestamp", DateTime.Now.ToOADate().ToString(), true);
            GenWatch3DataPacket.AddElapsedTime(SOCTimestamp, DateTime.Now, AtbPacket);

            if (!CallEndQueue.Contains (callIndex))
            {
                CallEndQueue.Enqueue(callIndex);
            }
            else
            {
                ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "Busy Call Index Already Enqueued", "Busy call index " + callIndex + " was already enqueued in the Call End Queue and has not been re-enqueued.", SysLogPacket.SysLogLevels.ERROR);
            }
        }

        /// <summary>
        /// Snapshots site, channel position and frequency into call.CallInfo when the call starts,
        /// so the start and end packets report the same location even if the peer list changes in
        /// between.
        /// </summary>
        private void StoreCallInformation(ref GenWatch3DataPacket apacket, CallObject call)
        {
            SetSiteID(call.PeerID, ref call.CallInfo);
            SetChannelPosition(call.PeerID, ref call.CallInfo);
            SetChannelFrequency(call.PeerID.SiteAndPeerID, ref call.CallInfo);
        }
		
		/// <summary>
		/// Writes the common call fields from the CallObject and its CallInfo snapshot, then flags
		/// that depend on the call type. AllCall and PhoneAllCall are marked Site Wide for
		/// CapacityPlus and LinkedCapacityPlus and RFSS Wide otherwise. Group types put TargetID in
		/// Talkgroup and private types put it in Target ID; unlisted types get only the common
		/// fields.
		/// </summary>
		private void AddCallInformation(ref GenWatch3DataPacket apacket, CallObject call)
		{
            RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", call.SourceID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Timeslot", call.SlotNumber.ToString(), true);
            AddSiteIDFromActivityInformation(apacket, call.CallInfo);
            AddChannelPositionFromActivityInformation(apacket, call.CallInfo);
			AddChannelFrequencyFromActivityInformation(apacket, call.CallInfo);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Source Site ID", call.SourceSiteID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Source Zone ID", ZoneID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Conversation Number", call.ConversationNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Multislot", "1", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Slot Number", call.SlotNumber.ToString(), true);

            // IPSC calls copy into the packet the site list snapshot taken when the call started.
            if (Source == Sources.IPSC && call.SiteList != null)
            {
                call.SiteList.GetFields(ref apacket);
            }

            switch (call.CallType)
            {
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.AllCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    if (Source == Sources.CapacityPlus || Source == Sources.LinkedCapacityPlus)
                    {
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Wide", "1", true);
                    }
                    else
                    {
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "RFSS Wide", "1", true);
                    }
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.ConfirmedDataResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Private", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Confirmed", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyVoiceCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Emergency", "1", true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleGroupDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupDataCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupPhoneCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital Phone Patch", "1", true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupVoiceCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateDataCall:
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateDataCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Private", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivatePhoneCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital Phone Patch", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateVoiceCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Private", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", call.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PhoneAllCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Group", "1", true);
                    if (Source == Sources.CapacityPlus || Source == Sources.LinkedCapacityPlus)
                    {
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Wide", "1", true);
                    }
                    else
                    {
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "RFSS Wide", "1", true);
                    }
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", call.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital Phone Patch", "1", true);
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Fills the fields for non-call CSBK activity. Responses swap source and target compared
        /// with requests, so each request and response pair describes the two radios the same way.
        /// For example, a CallAlertRequest from 100 to 200 gives ID 100 and Target ID 200, and the
        /// CallAlertResponse from 200 to 100 gives the same. Unknown types are labelled Unknown and
        /// carry the raw bytes.
        /// </summary>
        private void AddActivityInformation(RCM_CALL_TRANSMISSION_STATUS callPacket, ref GenWatch3DataPacket apacket, uint genesisradioid)
        {
            bool isDataRevert = false;

            lock (peerManager.PeerListLock)
            {
                if (peerManager.Peers.ContainsKey(callPacket.PeerID.SiteAndPeerID))
                {
                    isDataRevert = peerManager.Peers[callPacket.PeerID.SiteAndPeerID].IsDataRevert();
                }
            }

            AddSiteID(callPacket.PeerID, apacket);
            AddChannelPosition(callPacket.PeerID, apacket);
			AddChannelFrequency(callPacket.PeerID.SiteAndPeerID, apacket);
            // Slot Number and Peer Timeslot both hold the same one-based slot.
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Multislot", "1", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Slot Number", callPacket.GetSlotNumber(Source, isDataRevert).ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Timeslot", callPacket.GetSlotNumber(Source, isDataRevert).ToString(), true);

            switch (callPacket.CallType)
            {
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Alert", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Alert", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyCSBKAlarmRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Affiliation Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Affiliation Function", "Emergency Alarm", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Emergency", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.EmergencyCSBKAlarmResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Emergency Alarm", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Emergency", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleEmergencyCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Preamble", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Preamble Type", "Emergency Call", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleGroupCSBKCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Preamble", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Preamble Type", "Group CSBK Call", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreambleGroupDataCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Preamble", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Preamble Type", "Group Data Call", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateCSBKCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Preamble", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Preamble Type", "Private CSBK Call", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PreamblePrivateDataCall:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Preamble", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Preamble Type", "Private Data Call", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateCallRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Ring", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateCallResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Ring", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Target ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", "0", true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Talkgroup", "0", true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Frequency Command RM/RT", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "RM/RT Command", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "IP Console Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "IP Console Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitRequest:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Cancel IP Console Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.SourceID.ToString(), true);
                    return;
                case RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitResponse:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Extended Function", "Cancel IP Console Inhibit", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Ack", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Requester ID", callPacket.TargetID.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "ID", callPacket.SourceID.ToString(), true);
                    return;
                default:
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Unknown", true);
                    StringBuilder sb = new StringBuilder();
                    byte[] callPacketBytes = callPacket.GetBytes().ByteList.ToArray();

                    // Each byte is written as two hex digits followed by a space; for example,
                    // 0x0A 0xFF becomes "0A FF ".
                    for (int i = 0; i < callPacketBytes.Length; i++)
                    {
                        sb.Append(callPacketBytes[i].ToString("X2"));
                        sb.Append(" ");
                    }

                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Bytes", sb.ToString(), true);
                    return;
            }
        }

        /// <summary>
        /// Sends one Malfunction diagnostic per alarm. The alarm name becomes the device, the peer
        /// becomes the hardware, and the channel position is also written as Position.
        /// </summary>
        private void CreateDiagnostic(XCMP.alarm_data_with_peer_id alarm)
        {
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            AddSiteID(alarm.PeerID, packet);
            AddChannelPosition(alarm.PeerID, packet, true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "Diagnostic", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Diag Condition", "Malfunction", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Device", alarm.AlarmData.name.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Hardware", "Peer " + alarm.PeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Wide Area", "0", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm State", GWEnumerations.StringValueOf(alarm.AlarmData.state), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Alarm Type", alarm.AlarmData.type.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Non-OTA", "1", true);
            SendPacket(packet);
        }

        /// <summary>
        /// Ends open calls (not busies) that have the same source on the same peer ID, whatever
        /// their slot, before a new call starts. The matches are collected with ToList before the
        /// loop. The reason changes to the data call wording when the new call is private or group
        /// data.
        /// </summary>
        private void EndOverlappingCalls(double timestamp, RCM_CALL_TRANSMISSION_STATUS callPacket)
        {
            var calls =
                from co in CurrentCalls.Values
                where co.Type == CallObject.Types.Call &&
                   co.SourceID == callPacket.SourceID &&
                   co.PeerID.PeerID == callPacket.PeerID.PeerID
                select co;

            List<CallObject> overlappedCalls = calls.ToList();

            foreach (CallObject call in overlappedCalls)
            {
                string reason = "New Call on Same Slot";

                if (callPacket.CallType == RCM_CALL_TRANSMISSION_STATUS.CallTypes.PrivateDataCall ||
                    callPacket.CallType == RCM_CALL_TRANSMISSION_STATUS.CallTypes.GroupDataCall)
                {
                    reason = "Data Call on Preamble Slot";
                }

                // Each ended call gets its own packet, stamped with the new call's timestamp.
                GenWatch3DataPacket apacket = CreatePacket(timestamp, "Repeater");
                CreateEndOfCall(reason, call, ref apacket);
                SendPacket(apacket);
            }
        }

        /// <summary>
        /// Shutdown path: every open call and busy gets an end packet with reason "Connection
        /// Terminated". Removal is left to the EmptyCallEndQueue call that follows in
        /// LiveDataThreadExecute.
        /// </summary>
        private void EndAllCallsAndBusies()
        {
            GenWatch3DataPacket packet;

            // Enumerating CurrentCalls here is valid because both end methods only queue indexes
            // for later removal.
            foreach (CallObject call in CurrentCalls.Values)
            {
                packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");

                if (call.Type == CallObject.Types.Call)
                {
                    CreateEndOfCall("Connection Terminated", call, ref packet);
                }
                else
                {
                    CreateEndOfBusy("Connection Terminated", call.CallIndex, call.StartTimestamp, ref packet, call.SiteList);
                }

                SendPacket(packet);
            }
        }

        /// <summary>
        /// Computes the site fields for a peer and writes them to the packet; CapacityPlus and
        /// ConnectPlus write none.
        /// </summary>
        private void AddSiteID(PeerIDField peerid, GenWatch3DataPacket apacket)
        {
            ActivityInformation info = new ActivityInformation();
            SetSiteID(peerid, ref info);
            AddSiteIDFromActivityInformation(apacket, info);
        }

        private void AddSiteIDFromActivityInformation(GenWatch3DataPacket apacket, ActivityInformation info)
        {
            if (!info.ReportSiteID)
            {
                return;
            }

            // Site ID goes into the decoder settings, which SendPacket and the trigger builders
            // read back; the source fields go into Fields.
            apacket.Decoder.SetSettingByName("Site ID", info.siteID.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Source Site ID", info.sourceSiteID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Source Zone ID", info.sourceZoneID.ToString(), true);
        }

        /// <summary>
        /// IPSC uses the peer ID as the site ID, and LinkedCapacityPlus uses the SiteID part of the
        /// peer identifier. A satellite receiver reports the site of its parent voting peer.
        /// Sources other than these four set neither value.
        /// </summary>
        private void SetSiteID(PeerIDField peerID, ref ActivityInformation info)
        {
            if (Source == Sources.CapacityPlus || Source == Sources.ConnectPlus)
            {
                info.ReportSiteID = false;
                return;
            }

            PeerIDField votingParentPeerId = peerID;

            lock (peerManager.PeerListLock)
            {
                if (peerManager.Peers.ContainsKey(peerID.SiteAndPeerID))
                {
                    // Satellites report their parent's site.
                    if (peerManager.Peers[peerID.SiteAndPeerID].IsSatellite)
                    {
                        votingParentPeerId = peerManager.Peers[peerID.SiteAndPeerID].ParentVotingPeerId;
                    }
                }
            }

            if (Source == Sources.IPSC)
            {
                info.siteID = votingParentPeerId.PeerID;
                info.sourceSiteID = votingParentPeerId.PeerID;
                info.sourceZoneID = ZoneID;
            }

            if (Source == Sources.LinkedCapacityPlus)
            {
                info.siteID = votingParentPeerId.SiteID;
                info.sourceSiteID = votingParentPeerId.SiteID;
                info.sourceZoneID = ZoneID;
            }
        }
		
		/// <summary>
		/// When isDiagnostic is set, the position is also copied into Position, which diagnostic
		/// and peer link packets use.
		/// </summary>
		private void AddChannelPosition(PeerIDField peerID, GenWatch3DataPacket apacket, bool isDiagnostic = false)
		{
            ActivityInformation info = new ActivityInformation();
            SetChannelPosition(peerID, ref info);
            AddChannelPositionFromActivityInformation(apacket, info, isDiagnostic);
		}

        private void AddChannelPositionFromActivityInformation(GenWatch3DataPacket apacket, ActivityInformation info, bool isDiagnostic = false)
        {
            if (!info.ReportChannelPosition)
            {
                return;
            }

            bool isRevert = info.DataRevert;
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Data Revert", (isRevert ? "1" : "0").ToString(), true);

            if (info.isSatellite)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Satellite Receiver ID", info.SatelliteReceiverID.ToString(), true);
            }

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Channel Position", info.ChannelPosition.ToString(), true);
            if (isDiagnostic)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Position", info.ChannelPosition.ToString(), true);
            }
        }

        /// <summary>
        /// Unknown peers, masters that are not repeaters, and non-repeaters without call support
        /// get no position. Otherwise the peer's data revert state is recorded; for a satellite,
        /// its own peer ID becomes the receiver ID and the position comes from its voting parent.
        /// For example, satellite 12 under parent 3 gives receiver 12 and, outside IPSC, position
        /// 3.
        /// </summary>
        private void SetChannelPosition(PeerIDField peerID, ref ActivityInformation info)
        {
            PeerIDField votingParentPeerId = peerID;
            Peer peer;

            lock (peerManager.PeerListLock)
            {
                if (!peerManager.Peers.ContainsKey(peerID.SiteAndPeerID))
                {
                    info.ReportChannelPosition = false;
                    return;
                }

                if (peerManager.Peers[peerID.SiteAndPeerID].isMaster && !peerManager.Peers[peerID.SiteAndPeerID].IsRepeater())
                {
                    info.ReportChannelPosition = false;
                    return;
                }

                if (!peerManager.Peers[peerID.SiteAndPeerID].IsRepeater() && !peerManager.Peers[peerID.SiteAndPeerID].HasCallSupport())
                {
                    info.ReportChannelPosition = false;
                    return;
                }

                if (peerManager.Peers.ContainsKey(peerID.SiteAndPeerID))
                {
                    peer = peerManager.Peers[peerID.SiteAndPeerID];
                    info.DataRevert = peer.IsDataRevert();

                    if (peer.IsSatellite)
                    {
                        votingParentPeerId = peer.ParentVotingPeerId;
                        info.isSatellite = true;
                        info.SatelliteReceiverID = peerID.PeerID;
                    }
                }
            }

            // The default position of 1 is what IPSC uses.
            uint position = 1;

            if (Source == Sources.CapacityPlus || Source == Sources.ConnectPlus || Source == Sources.LinkedCapacityPlus)
            {
                position = votingParentPeerId.PeerID;
            }

            info.ChannelPosition = position;
        }
		
		private void AddChannelFrequency(uint peerKey, GenWatch3DataPacket apacket)
		{
            ActivityInformation info = new ActivityInformation();
            SetChannelFrequency(peerKey, ref info);
            AddChannelFrequencyFromActivityInformation(apacket, info);
		}

        private void AddChannelFrequencyFromActivityInformation(GenWatch3DataPacket apacket, ActivityInformation info)
        {
            if (!info.ReportFrequency)
            {
                return;
            }

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Frequency", info.Frequency.ToString(), true);
        }

        /// <summary>
        /// Reports the Tx frequency recorded for the peer's RDAC slave. A missing peer manager,
        /// peer list, peer, RDAC slave or repeater info, or a frequency of 0 or less, suppresses
        /// the field.
        /// </summary>
        private void SetChannelFrequency(uint peerKey, ref ActivityInformation info)
        {
            if (peerManager == null)
            {
                info.ReportFrequency = false;
                return;
            }

            lock (peerManager.PeerListLock)
            {
                if (peerManager.Peers == null)
                {
                    info.ReportFrequency = false;
                    return;
                }

                if (!peerManager.Peers.ContainsKey(peerKey))
                {
                    info.ReportFrequency = false;
                    return;
                }

                if (peerManager.Peers[peerKey].RdacSlave == null)
                {
                    info.ReportFrequency = false;
                    return;
                }

                if (peerManager.Peers[peerKey].RdacSlave.RepeaterInfo == null)
                {
                    info.ReportFrequency = false;
                    return;
                }

                if (peerManager.Peers[peerKey].RdacSlave.RepeaterInfo.TxFrequency <= 0)
                {
                    info.ReportFrequency = false;
                    return;
                }

                info.Frequency = peerManager.Peers[peerKey].RdacSlave.RepeaterInfo.TxFrequency;
            }
        }

        /// <summary>
        /// IPSC uses the peer ID. LinkedCapacityPlus uses the peer's site, unless the radio already
        /// has an open call, in which case it uses the site of that earlier call, so later calls
        /// from the same radio reuse it. Other sources use the connection's SiteID.
        /// </summary>
        private int GetSourceSiteID(PeerIDField peer, uint radioID)
        {
            int sourceSiteId = -1;

            switch (Source)
            {
                case Sources.IPSC:
                    sourceSiteId = Convert.ToInt32(peer.PeerID);
                    break;
                case Sources.LinkedCapacityPlus:
                    //  By default the site ID is the peer site ID.  If there are any calls by the same radio, use that site ID.
                    sourceSiteId = peer.SiteID;

                    // Values are in ascending call index order, so the radio's earliest open call
                    // wins.
                    for (int i = 0; i < CurrentCalls.Count; i++)
                    {
                        if (CurrentCalls.Values[i].SourceID == radioID)
                        {
                            sourceSiteId = CurrentCalls.Values[i].PeerID.SiteID;
                            break;
                        }
                    }
                    break;
                default:
                    sourceSiteId = SiteID;
                    break;
            }

            return sourceSiteId;
        }

        /// <summary>
        /// Turns the blocked-indication packet into an Error Message diagnostic for the peer, and
        /// removes the source and target peer ID fields from it.
        /// </summary>
        private void CreateFccSignalInterferenceDiag(PeerIDField peerID, XCMP.alarm_data.States state, GenWatch3DataPacket apacket)
        {
            AddChannelPosition(peerID, apacket, true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Word Count", "2", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Diagnostic", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Hardware", "Peer " + peerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Device", "FCC Signal Interference", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Diag Condition", "Error Message", true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Alarm State", GWEnumerations.StringValueOf(state), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Non-OTA", "1", true);
            apacket.Decoder.Fields.Remove("Source Peer ID");
            apacket.Decoder.Fields.Remove("Source Peer ID Alias");
            apacket.Decoder.Fields.Remove("Target Peer ID");
            apacket.Decoder.Fields.Remove("Target Peer ID Alias");
        }

        /// <summary>
        /// Removes and disposes each queued call; an index that is not in CurrentCalls is logged.
        /// </summary>
        private void EmptyCallEndQueue()
        {
            while (CallEndQueue.Count > 0)
            {
                long callIndex = (long)CallEndQueue.Dequeue();

                if (CurrentCalls.ContainsKey(callIndex))
                {
                    CallObject co = CurrentCalls[callIndex];
                    // Removal happens here, outside any enumeration of CurrentCalls.
                    CurrentCalls.Remove(callIndex);
                    co.Dispose();
                }
                else
                {
                    ErrorHandler.LogError(
                        MethodBase.GetCurrentMethod(),
                        "Ending call not found",
                        "Call index " + callIndex + " was dequeued from the Call End Queue but was not found in the list of current calls.",
                        SysLogPacket.SysLogLevels.ERROR);
                }
            }
        }

        /// <summary>
        /// Reacts to changes in peerManager.AllTrunksBusy, with AllTrunksBusyStarted remembering
        /// the last state. When busy begins, a new call index is taken, a Busy packet is sent (for
        /// IPSC with Site ID 0 and the site list), and a busy CallObject with its own timeout timer
        /// is stored. When busy ends, End Of Busy is filled into one packet for each busy record in
        /// CurrentCalls, and that packet is sent.
        /// </summary>
        private void CheckForAllTrunksBusy()
        {
            if (peerManager.AllTrunksBusy)
            {
                if (!peerManager.AllTrunksBusyStarted)
                {
                    peerManager.AllTrunksBusyStarted = true;
                    peerManager.AllTrunksBusyStartDT = DateTime.Now;
                    GenWatch3DataPacket apacket = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
                    // Busy records take the next call index from the same counter as calls.
                    CurrentCallIndex++;

                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Busy", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "First Start Of Call", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Index", CurrentCallIndex.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy Reason", "All Trunks Busy", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Second Word", "0", true);

                    if (Source == Sources.IPSC)
                    {
                        apacket.Decoder.SetSettingByName("Site ID", "0");
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy Site ID List", SiteListManager.SiteList, true);
                    }

                    SendPacket(apacket);
                    CurrentBusyCallIndex = CurrentCallIndex;
                    // The busy object gets a copy of the site list and its own timer; if the busy
                    // condition does not end first, the timer closes the record through
                    // busy_OnCallTimeout.
                    CallObject busyObject = new CallObject(CurrentBusyCallIndex, DateTime.Now, SiteListManager.Copy());
                    busyObject.OnCallTimeout += new CallObject.CallTimeoutEventHandler(busy_OnCallTimeout);
                    busyObject.CallTimer.Start();
                    CurrentCalls.Add(CurrentCallIndex, busyObject);
                }
            }
            else
            {
                if (peerManager.AllTrunksBusyStarted)
                {
                    peerManager.AllTrunksBusyStarted = false;
                    GenWatch3DataPacket apacket = CreatePacket(DateTime.Now.ToOADate(), "Repeater");

                    // Enumerating here is valid because CreateEndOfBusy only queues indexes.
                    foreach (CallObject activeCall in CurrentCalls.Values)
                    {
                        if (activeCall.Type == CallObject.Types.Busy)
                        {
                            CreateEndOfBusy(String.Empty, activeCall.CallIndex, activeCall.StartTimestamp, ref apacket, activeCall.SiteList);
                        }
                    }

                    SendPacket(apacket);
                }
            }
        }

        /// <summary>
        /// Per-site form of the busy check for LinkedCapacityPlus, with BusyLcpSites holding the
        /// state. The busy record gets a site list with only this site, and on release only busy
        /// records whose list contains the site are ended.
        /// </summary>
        private void CheckForAllTrunksBusyOnLcpSite(int site)
        {
            if (peerManager.LcpSiteIsBusy(site))
            {
                if (!BusyLcpSites.Contains(site))
                {
                    BusyLcpSites.Add(site);
                    GenWatch3DataPacket apacket = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
                    CurrentCallIndex++;

                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Busy", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "First Start Of Call", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Index", CurrentCallIndex.ToString(), true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy Reason", "All Trunks Busy", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Second Word", "0", true);
                    apacket.Decoder.SetSettingByName("Site ID", site.ToString());
                    // A one-site list, with both slot flags set, marks this site.
                    IPSCSiteListManager tempManager = new IPSCSiteListManager();
                    tempManager.AddSite(site, true, true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Busy Site ID List", tempManager.SiteList, true);

                    SendPacket(apacket);
                    CurrentBusyCallIndex = CurrentCallIndex;
                    CallObject busyObject = new CallObject(CurrentBusyCallIndex, DateTime.Now, tempManager);
                    busyObject.OnCallTimeout += new CallObject.CallTimeoutEventHandler(busy_OnCallTimeout);
                    busyObject.CallTimer.Start();
                    CurrentCalls.Add(CurrentCallIndex, busyObject);
                }
            }
            else
            {
                if (BusyLcpSites.Contains (site))
                {
                    BusyLcpSites.Remove(site);
                    GenWatch3DataPacket apacket = CreatePacket(DateTime.Now.ToOADate(), "Repeater");

                    foreach (CallObject activeCall in CurrentCalls.Values)
                    {
                        // Busy records for other sites stay open.
                        if (activeCall.Type == CallObject.Types.Busy && activeCall.SiteList.ContainsSite(site))
                        {
                            CreateEndOfBusy(String.Empty, activeCall.CallIndex, activeCall.StartTimestamp, ref apacket, activeCall.SiteList);
                        }
                    }

                    SendPacket(apacket);
                }
            }
        }

        /// <summary>
        /// Final gate for data packets, applied in this order. Unlicensed talkgroups are dropped
        /// when the system is licensed by talkgroup. For LinkedCapacityPlus, a positive Site ID
        /// missing from LicensedSites replaces the packet with a Corrupt "Unlicensed site" packet.
        /// A non-zero Target ID found in FilteredRadioIDs is dropped. Finally FilterUser, if set,
        /// must accept the identifiers; dropped packets are decremented instead of enqueued.
        /// </summary>
        private void SendPacket(GenWatch3DataPacket apacket)
        {
            string wacn = GWCommon.GetArrayString(apacket.Decoder.Settings, "Wacn ID");
            string system = GWCommon.GetArrayString(apacket.Decoder.Settings, "System ID");
            int zone = GWCommon.GetArrayInt(apacket.Decoder.Settings, "Zone ID");
            int site = GWCommon.GetArrayInt(apacket.Decoder.Settings, "Site ID");
            int id = GWCommon.GetArrayInt(apacket.Decoder.Fields, "ID");
            int tg = GWCommon.GetArrayInt(apacket.Decoder.Fields, "Talkgroup");
            int targetID = GWCommon.GetArrayInt(apacket.Decoder.Fields, "Target ID");

            // Talkgroup licensing applies only when this WACN and system are licensed by
            // talkgroup.
            if (LicenseInf.LicensedByTalkgroup(wacn, system) && !LicenseInf.HasTalkgroup(wacn, system, tg))
            {
                apacket.Decrement();
                return;
            }

            if (Source == TrboConnection.Sources.LinkedCapacityPlus)
            {
                if (site > 0 && !LicensedSites.ContainsKey(site))
                {
                    // The replacement keeps the timestamp and equipment but none of the original
                    // fields.
                    GenWatch3DataPacket corruptPacket = CreatePacket(apacket.TimeStamp, apacket.equipment);
                    RawDataDecoder.SetField(corruptPacket.Decoder.Fields, "Corrupt", "1", true);
                    RawDataDecoder.SetField(corruptPacket.Decoder.Fields, "Reason", "Unlicensed site: " + site, true);
                    apacket = corruptPacket;
                }
            }

            for (int i = 0; i < FilteredRadioIDs.Count; i++)
            {
                UnitIdObject unitId = (UnitIdObject)FilteredRadioIDs[i];
                if (unitId.Id == targetID && unitId.Id != 0)
                {
                    apacket.Decrement();
                    return;
                }
            }

            // With no user filter, every remaining packet goes out.
            if (FilterUser == null)
            {
                GenericPacketsOut.Enqueue(apacket);
            }
            else if (FilterUser.FilterContains(wacn, system, zone, site, id, targetID, tg))
            {
                GenericPacketsOut.Enqueue(apacket);
            }
            else
            {
                apacket.Decrement();
            }
        }

        /// <summary>
        /// Only masters, repeaters, MNIS peers and peers with call support produce the
        /// RepeaterDisconnect trigger. It is Set on removal and Clear on addition, and Channel
        /// Position is the peer's own ID.
        /// </summary>
        private void SendRepeaterDisconnectTrigger(PeerListChangedEventArgs e, GenWatch3DataPacket apacket, string triggerState)
        {
            if (e.ChangedPeer.ModeAndServices.Master || e.ChangedPeer.IsRepeater() || e.ChangedPeer.IsMnis() || e.ChangedPeer.HasCallSupport())
            {
                TriggerPacket packet = new TriggerPacket();
                packet.PacketType = "Trigger";
                packet.Source = "GW_TRBO";
                packet.Namespace = "GW_Trigger";

                packet.Add("Type", "RepeaterDisconnect");
                packet.Add("Wacn Id", WacnID);
                packet.Add("System Id", SystemID.ToString("X"));
                packet.Add("Zone Id", ZoneID.ToString());
                packet.Add("Site Id", GWCommon.GetArrayUInt("Site ID", apacket.Decoder.Settings).ToString());
                packet.Add("Channel Position", e.ChangedPeer.PeerIdentifier.PeerID.ToString());

                if (e.ChangedPeer.IsSatellite)
                {
                    packet.Add("Satellite Receiver Id", e.ChangedPeer.PeerIdentifier.PeerID.ToString());
                }

                packet.Add("Peer ID", e.ChangedPeer.PeerIdentifier.PeerID.ToString());
                packet.Add("Peer IP Address", e.ChangedPeer.ipEndPoint.Address.ToString());
                packet.Add("Peer Port", e.ChangedPeer.ipEndPoint.Port.ToString());
                packet.Add("Timestamp", DateTime.Now.ToOADate().ToString());
                packet.Add("Trigger State", triggerState);
                packet.Add("RepeatInList", "0");
                GenericPacketsOut.Enqueue(packet);
            }
        }

        /// <summary>
        /// Applies the queued preamble actions to OutstandingPreambles in FIFO order, on the live
        /// data thread.
        /// </summary>
        private void DoOutstandingPreambleQueueActions()
        {
            while (OutstandingPreamblesActionQueue.Count > 0)
            {
                // Each item is a PreambleQueueAction: an add, a remove or a send.
                PreambleQueueAction action = OutstandingPreamblesActionQueue.Dequeue() as PreambleQueueAction;
                action.DoAction(ref OutstandingPreambles);
            }
        }

        /// <summary>
        /// Removals for timed-out preambles are queued before the add, so expired entries are
        /// removed before the new one is added.
        /// </summary>
        private void AddOutstandingPreamble(PendingCSBKObject csbk)
        {
            ExpireOutstandingPreambles();
            OutstandingPreamblesActionQueue.Enqueue(new PreambleQueueAdd(csbk));
        }

        /// <summary>
        /// Reads the current entries and queues one remove action per timed-out key; the list
        /// itself changes only when those actions run.
        /// </summary>
        private void ExpireOutstandingPreambles()
        {
            var list =
            	from p in OutstandingPreambles.Values
            	where p.IsTimedOut
            	select p.Key;

            List<string> keysToRemove = list.ToList();

            while (keysToRemove.Count > 0)
            {
                OutstandingPreamblesActionQueue.Enqueue(new PreambleQueueRemove(keysToRemove[0]));
                keysToRemove.RemoveAt(0);
            }
        }

        /// <summary>
        /// Entry point for outbound commands. The default source is this program's radio ID and the
        /// default target is the packet's ID field; some command types override both.
        /// UseWirelineInterface decides which path is used, and the result tells whether the
        /// command was sent.
        /// </summary>
        public override bool SendISWPacket(ISWPacketQueueObject iswpkt, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            string packetType = GWCommon.GetArrayString ("Packet Type", iswpkt.Packet.Decoder.Fields);
            uint targetID = GWCommon.GetArrayUInt("ID", iswpkt.Packet.Decoder.Fields);
            uint sourceID = peerManager.GenesisPeer.RadioId;
            string dispatcher = GWCommon.GetArrayValue("Dispatcher", iswpkt.Packet.Decoder.Fields);

            if (UseWirelineInterface)
            {
                return SendISWPacketOnWirelineInterface(iswpkt, packetType, GWCommon.GetArrayString("Extended Function", iswpkt.Packet.Decoder.Fields), sourceID, targetID, ref commandStatus);
            }

            return SendISWPacketOnLocalInterface(iswpkt, packetType, GWCommon.GetArrayString("Extended Function", iswpkt.Packet.Decoder.Fields), sourceID, targetID, ref commandStatus);
        }

        /// <summary>
        /// Maps the packet type and extended function to a CSBK opcode, operation and call type for
        /// CsbkHandler. Slot Disable instead sends an XCMP disable request through the RDAC slave
        /// of the repeater carrying the target's only open call. Unknown packet types return false
        /// and leave commandStatus unchanged.
        /// </summary>
        public bool SendISWPacketOnWirelineInterface(ISWPacketQueueObject iswpkt, string packetType, string extendedFunction, uint sourceID, uint targetID, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            if (CsbkHandler == null)
            {
                commandStatus = ISWPacketQueueObject.Statuses.INVALID_GATEWAY;
                return false;
            }

            CSBKHeader.CSBKHeaderOpcodes csbkOpcode;
            ExtendedFunction.Operations extFuncOp;
            RCM_CALL_TRANSMISSION_STATUS.CallTypes cmdType;

            if (GWCommon.StringCompare(packetType, "Extended Function"))
            {
                csbkOpcode = CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd;

                if (GWCommon.StringCompare(extendedFunction, "Request Radio Affiliation"))
                {
                    extFuncOp = ExtendedFunction.Operations.Check;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioCheckRequest;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Selective Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.Inhibit;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioDisableRequest;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Cancel Selective Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.Uninhibit;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioEnableRequest;
                }
                else if (GWCommon.StringCompare(extendedFunction, "IP Console Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.IPConsoleInhibit;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioInhibitRequest;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Cancel IP Console Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.IPConsoleUninhibit;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.IPConsoleRadioUninhibitRequest;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Frequency Command RM/RT"))
                {
                    // Radio monitor uses its own CSBK opcode and takes its IDs from the packet: ID
                    // is the target and Target ID is the source.
                    csbkOpcode = CSBKHeader.CSBKHeaderOpcodes.RadMonCom;
                    extFuncOp = ExtendedFunction.Operations.Check;
                    cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.RadioMonitorRequest;
                    targetID = GWCommon.GetArrayUInt("ID", iswpkt.Packet.Decoder.Fields);
                    sourceID = GWCommon.GetArrayUInt("Target ID", iswpkt.Packet.Decoder.Fields);
                    return CsbkHandler.Send(csbkOpcode, extFuncOp, cmdType, sourceID, targetID, ref commandStatus);
                }
                else
                {
                    // An unrecognised extended function returns false and leaves commandStatus
                    // unchanged.
                    return false;
                }

                return CsbkHandler.Send(csbkOpcode, extFuncOp, cmdType, sourceID, targetID, ref commandStatus);
            }

            if (GWCommon.StringCompare(packetType, "Call Alert"))
            {
                csbkOpcode = CSBKHeader.CSBKHeaderOpcodes.CallAlertReq;
                extFuncOp = ExtendedFunction.Operations.Check;
                cmdType = RCM_CALL_TRANSMISSION_STATUS.CallTypes.CallAlertRequest;
                targetID = GWCommon.GetArrayUInt("Target ID", iswpkt.Packet.Decoder.Fields);
                sourceID = GWCommon.GetArrayUInt("ID", iswpkt.Packet.Decoder.Fields);
                return CsbkHandler.Send(csbkOpcode, extFuncOp, cmdType, sourceID, targetID, ref commandStatus);
            }

            if (GWCommon.StringCompare(packetType, "Slot Disable"))
            {
                uint currentPeer;
                int currentSlot;
                bool retval = false;
                // Exactly one open call must match. Several matches are reported as TIMED_OUT_ECHO
                // and none as TARGET_NOT_IN_CALL.
                GetSlotResults getSlotResults = GetSlotOfCurrentCall(targetID, out currentPeer, out currentSlot);

                switch (getSlotResults)
                {
                    case GetSlotResults.NoCallFound:
                        commandStatus = ISWPacketQueueObject.Statuses.TARGET_NOT_IN_CALL;
                        break;
                    case GetSlotResults.MultipleCallsFound:
                        commandStatus = ISWPacketQueueObject.Statuses.TIMED_OUT_ECHO;
                        break;
                    case GetSlotResults.Success:
                        object oLockObject = null;
                        bool lockWasTaken = false;
                        try
                        {
                            System.Threading.Monitor.Enter(oLockObject = peerManager.PeerListLock, ref lockWasTaken);

                            if (peerManager.Peers.ContainsKey(currentPeer))
                            {
                                // currentSlot is the zero-based slot returned by
                                // GetSlotOfCurrentCall.
                                peerManager.Peers[currentPeer].RdacSlave.Send_XCMP_Repeater_Interface_Control_Request(XCMP.xcmp_repeater_interface_control_request.Types.Disable, Convert.ToUInt32(currentSlot), targetID);
                                retval = true;
                            }
                            else
                            {
                                commandStatus = ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE;
                            }
                        }
                        finally
                        {
                            if (lockWasTaken) System.Threading.Monitor.Exit(oLockObject);
                        }
                        break;
                    default:
                        commandStatus = ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE;
                        break;
                }

                return retval;
            }

            return false;
        }

        /// <summary>
        /// Same mapping as the wireline path, but commands are started by sending preambles through
        /// SendPreambleForRadioCommand. LinkedCapacityPlus is rejected with INVALID_TARGET_SITE.
        /// </summary>
        public bool SendISWPacketOnLocalInterface(ISWPacketQueueObject iswpkt, string packetType, string extendedFunction, uint sourceID, uint targetID, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            if (Source == Sources.LinkedCapacityPlus)
            {
                commandStatus = ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE;
                return false;
            }

            CSBKHeader.CSBKHeaderOpcodes csbkOpcode;
            ExtendedFunction.Operations extFuncOp;

            if (GWCommon.StringCompare(packetType, "Extended Function"))
            {
                csbkOpcode = CSBKHeader.CSBKHeaderOpcodes.ExtFnctCmd;

                if (GWCommon.StringCompare(extendedFunction, "Request Radio Affiliation"))
                {
                    extFuncOp = ExtendedFunction.Operations.Check;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Selective Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.Inhibit;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Cancel Selective Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.Uninhibit;
                }
                else if (GWCommon.StringCompare(extendedFunction, "IP Console Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.IPConsoleInhibit;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Cancel IP Console Inhibit"))
                {
                    extFuncOp = ExtendedFunction.Operations.IPConsoleUninhibit;
                }
                else if (GWCommon.StringCompare(extendedFunction, "Frequency Command RM/RT"))
                {
                    targetID = GWCommon.GetArrayUInt("ID", iswpkt.Packet.Decoder.Fields);
                    sourceID = GWCommon.GetArrayUInt("Target ID", iswpkt.Packet.Decoder.Fields);
                    return SendPreambleForRadioCommand(CSBKHeader.CSBKHeaderOpcodes.RadMonCom, ExtendedFunction.Operations.Check, sourceID, targetID, ref commandStatus);
                }
                else
                {
                    return false;
                }
            	
                return SendPreambleForRadioCommand(csbkOpcode, extFuncOp, sourceID, targetID, ref commandStatus);
            }
            else if (GWCommon.StringCompare(packetType, "Call Alert"))
            {
                targetID = GWCommon.GetArrayUInt("Target ID", iswpkt.Packet.Decoder.Fields);
                sourceID = GWCommon.GetArrayUInt("ID", iswpkt.Packet.Decoder.Fields);
                return SendPreambleForRadioCommand(CSBKHeader.CSBKHeaderOpcodes.CallAlertReq, ExtendedFunction.Operations.Check, sourceID, targetID, ref commandStatus);
            }
            else if (GWCommon.StringCompare(packetType, "Slot Disable"))
            {
                uint currentPeer;
                int currentSlot;
                bool retval = false;
                GetSlotResults getSlotResults = GetSlotOfCurrentCall(targetID, out currentPeer, out currentSlot);

                switch (getSlotResults)
                {
                case GetSlotResults.NoCallFound:
                    commandStatus = ISWPacketQueueObject.Statuses.TARGET_NOT_IN_CALL;
                    break;
                case GetSlotResults.MultipleCallsFound:
                    commandStatus = ISWPacketQueueObject.Statuses.TIMED_OUT_ECHO;
                    break;
                case GetSlotResults.Success:
                        object oLockObject = null;
                        bool lockWasTaken = false;
                        try
                        {
                            System.Threading.Monitor.Enter(oLockObject = peerManager.PeerListLock, ref lockWasTaken); 
                            if (peerManager.Peers.ContainsKey(currentPeer))
                            {
                                peerManager.Peers[currentPeer].RdacSlave.Send_XCMP_Repeater_Interface_Control_Request(XCMP.xcmp_repeater_interface_control_request.Types.Disable, Convert.ToUInt32(currentSlot), targetID);
                                retval = true;
                            }
                            else
                            {
                                commandStatus = ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE;
                            }
                        }
                        finally
                        {
                            if (lockWasTaken) System.Threading.Monitor.Exit(oLockObject);
                        }
                    break;
                default:
                    commandStatus = ISWPacketQueueObject.Statuses.INVALID_TARGET_SITE;
                    break;
                }
            	
                return retval;
            }

            return false;
        }

        /// <summary>
        /// Sends the preamble CSBKs that precede a radio command and records each one as a pending
        /// CSBK, so the command can be sent when the preamble is echoed back. CapacityPlus sends
        /// one preamble through the virtual peer with 6 blocks to follow. Other sources send two
        /// preambles to every enabled repeater, each with 4 blocks to follow and its own call
        /// sequence number. The peer list lock is held throughout, and the method returns true even
        /// when no repeater was enabled.
        /// </summary>
        private bool SendPreambleForRadioCommand(CSBKHeader.CSBKHeaderOpcodes csbkOpcode, ExtendedFunction.Operations extFuncOp, uint sourceID, uint targetID, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            byte nextCallSequence;
            int numberOfPreambleBlocksToFollow = 1;
			object oLockObject = null;
			bool lockWasTaken = false;
            try
            {
                System.Threading.Monitor.Enter(oLockObject = peerManager.PeerListLock, ref lockWasTaken); 
                if (Source == Sources.CapacityPlus)
                {
                    if (!peerManager.Peers.ContainsKey(VIRTUAL_PEER_ID))
                    {
                        commandStatus = ISWPacketQueueObject.Statuses.VIRTUAL_PEER_MISSING;
                        return false;
                    }

                    Peer peer = peerManager.Peers[VIRTUAL_PEER_ID];
                    peerManager.Peers[VIRTUAL_PEER_ID].SendCSBK(
                        CSBKHeader.CSBKHeaderOpcodes.Preamble,
                        ExtendedFunction.Operations.Check,
                        sourceID, targetID,
                        1, CAPACITY_PLUS_PREAMBLE_BLOCKS_TO_FOLLOW, 
                        peer.IPSC_CallSequenceNumber,
                        peer.PreambleIsLastPacketInBurst);

                    PendingCSBKObject key = new PendingCSBKObject(csbkOpcode, extFuncOp, sourceID, targetID, 1, peerManager.GenesisPeer.PeerIdentifier.PeerID, VIRTUAL_PEER_ID, true, peer.IPSC_CallSequenceNumber);
                    AddOutstandingPreamble(key);
                    // The sequence number advances after each preamble, so each pending key
                    // differs.
                    peer.IPSC_CallSequenceNumber++;
                }
                else
                {
                    foreach (Peer peer in peerManager.Peers.Values)
                    {
                        if (peer.IsEnabledRepeater())
                        {
                            // Two preambles per repeater, with block numbers 1 and 2.
                            for (numberOfPreambleBlocksToFollow = 1; numberOfPreambleBlocksToFollow <= 2; numberOfPreambleBlocksToFollow++)
                            {
                                // The sequence number is captured first, so the pending key
                                // matches the number actually sent.
                                nextCallSequence = peer.IPSC_CallSequenceNumber;

                                peer.SendCSBK(
                                    CSBKHeader.CSBKHeaderOpcodes.Preamble,
                                    ExtendedFunction.Operations.Check,
                                    sourceID, targetID,
                                    numberOfPreambleBlocksToFollow, IPSC_PREAMBLE_BLOCKS_TO_FOLLOW, 
                                    nextCallSequence,
                                    peer.PreambleIsLastPacketInBurst);

                                PendingCSBKObject key = new PendingCSBKObject(csbkOpcode, extFuncOp, sourceID, targetID, numberOfPreambleBlocksToFollow, peerManager.GenesisPeer.PeerIdentifier.PeerID, peer.PeerIdentifier.PeerID, false, nextCallSequence);
                                AddOutstandingPreamble(key);
                                peer.IPSC_CallSequenceNumber++;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockWasTaken) System.Threading.Monitor.Exit(oLockObject);
            }

            return true;
        }

        /// <summary>
        /// When an echoed command preamble reaches the status chosen by
        /// ShouldSendCommandFromThisPreamble, a send action is queued under the key built from the
        /// call packet, with ChannelNumber made one-based. The preamble is also reported as
        /// activity.
        /// </summary>
        private void ProcessCsbkPreamble(RCM_CALL_TRANSMISSION_STATUS callPacket, GenWatch3DataPacket apacket)
        {
            bool isCapacityPlus = Source == Sources.CapacityPlus;

            if (ShouldSendCommandFromThisPreamble(callPacket))
            {
                // The send action runs on the live data thread along with the other preamble
                // actions.
                OutstandingPreamblesActionQueue.Enqueue(new PreambleQueueSend(
                    PendingCSBKObject.CreateKeyFromCallPacket(callPacket, isCapacityPlus),
                    callPacket.PeerID, callPacket.ChannelNumber + 1, peerManager));
            }

            AddActivityInformation(callPacket, ref apacket, peerManager.GenesisPeer.RadioId);
            SendPacket(apacket);
        }

        /// <summary>
        /// Peers flagged SendCommandsAfterStartOfPreamble send the command on
        /// CallStartedSuccessfully; other peers send it on CallEndedSuccessfully. Unknown peers
        /// default to sending at start.
        /// </summary>
        private bool ShouldSendCommandFromThisPreamble(RCM_CALL_TRANSMISSION_STATUS callPacket)
        {
            bool sendCommandAfterStart = true;
            Peer p;
			
			object oLockObject = null;
			bool lockWasTaken = false;
            try
            {
                System.Threading.Monitor.Enter(oLockObject = peerManager.PeerListLock, ref lockWasTaken); 
                if (peerManager.Peers.ContainsKey(callPacket.PeerID.SiteAndPeerID))
                {
                    p = peerManager.Peers[callPacket.PeerID.SiteAndPeerID];
                    sendCommandAfterStart = p.SendCommandsAfterStartOfPreamble;
                }
            }
            finally
            {
                if (lockWasTaken) System.Threading.Monitor.Exit(oLockObject);
            }

            bool sendCommand = false;

            if ((sendCommandAfterStart &&
                    callPacket.CallStatus == RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallStartedSuccessfully) ||
                (!sendCommandAfterStart &&
                    callPacket.CallStatus == RCM_CALL_TRANSMISSION_STATUS.CallStatuses.CallEndedSuccessfully))
            {
                sendCommand = true;
            }

            return sendCommand;
        }
		
		/// <summary>
		/// True when the peer list holds the key; the check is made under PeerListLock.
		/// </summary>
		private bool PeerExistsInList (uint peerKey)
		{
			//  This code is to fix an occasionally reported error
            bool retval = false;
            object oLockObject = null;
            bool lockWasTaken = false;
            try
            {
                System.Threading.Monitor.Enter(oLockObject = peerManager.PeerListLock, ref lockWasTaken); 
                retval = false;

                if (peerManager != null && peerManager.Peers != null)
                {
                    retval = peerManager.Peers.ContainsKey(peerKey);
                }
            }
            finally
            {
                if (lockWasTaken) System.Threading.Monitor.Exit(oLockObject);
            }

			return retval;
		}

        /// <summary>
        /// Finds open records from the radio whose peer site is 0 or equals the call's source site,
        /// so calls from the same radio at other sites are not counted. Exactly one match returns
        /// its SiteAndPeerID and zero-based slot, so a call on slot 2 gives slot 1. Otherwise
        /// peerID is uint.MaxValue and slot is -1.
        /// </summary>
        private GetSlotResults GetSlotOfCurrentCall (uint sourceID, out uint peerID, out int slot)
        {
            var calls =
                from call in CurrentCalls.Values
                where call.SourceID == sourceID &&
                      (call.PeerID.SiteID == 0 ||
                      call.PeerID.SiteID == call.SourceSiteID)
                select call;

            // Count runs the query each time, and the match is read from a freshly built array.
            if (calls.Count() == 1)
            {
                peerID = calls.ToArray()[0].PeerID.SiteAndPeerID;
                slot = calls.ToArray()[0].SlotNumber - 1;
                return GetSlotResults.Success;
            }
            else if (calls.Count() > 1)
            {
                peerID = uint.MaxValue;
                slot = -1;
                return GetSlotResults.MultipleCallsFound;
            }

            peerID = uint.MaxValue;
            slot = -1;
            return GetSlotResults.NoCallFound;
        }

        /// <summary>
        /// Runs from the call timer. Queuing a timeout datagram hands the end of the call to the
        /// live data thread instead of changing CurrentCalls here.
        /// </summary>
        private void co_OnCallTimeout(CallObject call)
        {
            Datagram datagram = Datagram.CreateCallTimeoutDatagram(call);
            DataIn.Enqueue(datagram);
        }

        /// <summary>
        /// Same hand-off for busy records.
        /// </summary>
        private void busy_OnCallTimeout(CallObject busy)
        {
            DataIn.Enqueue(Datagram.CreateBusyTimeoutDatagram(busy));
        }

        /// <summary>
        /// Reports peer additions, removals and status changes as archived link status packets. A
        /// removal also queues a disconnect datagram, forgets the peer's MNIS status so a reconnect
        /// is announced again, and raises the RepeaterDisconnect trigger as Set. An addition raises
        /// it as Clear, and status changes raise no trigger.
        /// </summary>
        private void PeerListChanged(object sender, PeerListChangedEventArgs e)
        {
            GenWatch3DataPacket packet = CreatePacket(DateTime.Now.ToOADate(), "Repeater");
            AddSiteID(e.ChangedPeer.PeerIdentifier, packet);
            string triggerState = "Set";

            switch (e.ChangeType)
            {
                case PeerListChangedEventArgs.ChangeTypes.PeerRemoved:
                    triggerState = "Set";
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "[GW3] Peer Disconnected", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Device", "Peer Disconnect", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Diag Condition", "Link Status", true);
                    // Queued so that SiteListManager.RemoveSite runs on the live data thread.
                    DataIn.Enqueue(Datagram.CreateDisconnectNotificationDatagram(e.ChangedPeer.PeerIdentifier));
                    if (e.ChangedPeer.IsMnis())
                    {
                        LastMnisPeerStatus.Remove(e.ChangedPeer.PeerIdentifier.SiteAndPeerID);
                    }
                    SendRepeaterDisconnectTrigger(e, packet, triggerState);
                    break;
                case PeerListChangedEventArgs.ChangeTypes.PeerAdded:
                    triggerState = "Clear";
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "[GW3] Peer Connected", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Device", "Peer Disconnect", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Diag Condition", "Link Status", true);
                    // Added peers also carry their mode and services fields.
                    e.NewModeAndServices.FillPacketFields(ref packet);
                    SendRepeaterDisconnectTrigger(e, packet, triggerState);
                    break;
                case PeerListChangedEventArgs.ChangeTypes.PeerStatusChanged:
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Packet Type", "[GW3] Peer Status Changed", true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Device", e.NewModeAndServices.Status.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields, "Diag Condition", "Peer Status", true);
                    e.NewModeAndServices.FillPacketFields(ref packet);
                    break;
            }

            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID", e.ChangedPeer.PeerIdentifier.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Source Peer ID Alias", "Peer " + e.ChangedPeer.PeerIdentifier.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Peer IP Address", e.ChangedPeer.ipEndPoint.ToString(), true);
            // The position is also written as Position for these link status packets.
            AddChannelPosition(e.ChangedPeer.PeerIdentifier, packet, true);
			AddChannelFrequency(e.ChangedPeer.PeerIdentifier.SiteAndPeerID, packet);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Hardware", "Peer " + e.ChangedPeer.PeerIdentifier.PeerID.ToString(), true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Wide Area", "0", true);
            RawDataDecoder.SetField(packet.Decoder.Fields, "Non-OTA", "1", true);
            // Peer link packets are archived, unlike LE packets.
            packet.Archive = true;
            SendPacket(packet);
        }

        /// <summary>
        /// Connection status changes are reported exactly like peer list changes.
        /// </summary>
        private void peerManager_PeerConnectionStatusChanged(
            object sender,
            PeerListChangedEventArgs e)
        {
            PeerListChanged(this, e);
        }
    }
}
