/*
 * Runs TRBO connections as a ModuleCore module: license limits and the data packet processor mode
 * are read in AfterSetLicense, and a dedicated connection thread builds and owns the
 * TrboCommCollection. Put, SocketMethod and the connection timer run on other threads and never
 * touch the collection; they only enqueue ConnectionRequestPacket objects onto
 * ConnectionRequestPackets, which the connection thread dequeues one at a time. Packets produced
 * on that thread (triggers, log events, connection output) go into GenericPacketsOutBuffer and are
 * later drained into GenericPacketsOut, and copied to the collector when collect mode is active.
 * AfterStop and Dispose stop the processor and then end the thread through
 * ConnectionThreadShouldRun.
 */
namespace GW_Trbo
{
	#region Using Directives

	using System;
	using System.Collections;
	using System.Threading;
	using global::GenWatchPacketClasses;
	using global::GenWatchBase;
	using global::GenWatchHelper;
	using ModuleSettingsHelper = global::GenWatchHelper.ModuleSettingsHelper;
	using global::GuiPacket;
    using Genesis.Collections;

	#endregion


    /// <summary>
    /// GenWatch Module Class.
    /// Manages the TRBO connections
    /// as a GenWatch3 module
    /// </summary>
    public class GenWatchMod : ModuleCore
    {
        #region Variables

        // Licensing
        /// <summary>
        /// Current license object stored as AliasHelper.LicenseInfrastructure.
        /// </summary>
        private GenWatchHelper.AliasHelper.LicenseInfrastructure LicenseInf;
        /// <summary>
        /// Used to track when to send updated connection status information to the viewer.
        /// </summary>
        private int connectionStatusReport;

        /// <summary>
        /// License limits handed to TrboCommCollection.GetSettings; each stays 0 when its
        /// restriction is absent, or when TryParse fails, since TryParse writes 0 on failure.
        /// </summary>
        private int _maxConnections;
        private int _maxIpConnections;
        private int _maxRdacConnections;
        private int _maxRfConnections;
        private int _lcpSiteLicenses;
        /// <summary>
        /// Trimmed WACN/system id strings from the license, without duplicates, passed to every
        /// TrboCommCollection the thread creates; entries are only ever added, so a later license
        /// load adds to the earlier ones.
        /// </summary>
        private ArrayList _wacnsAndSystemIDs = new ArrayList();
        /// <summary>
        /// Set by the connection thread only after StartConnections succeeds, and read by
        /// AfterSetLicense to decide whether a license change must restart the thread.
        /// </summary>
        private bool _connectionsLoaded = false;
        /// <summary>
        /// Chosen from the license; in Playback mode the connection thread loads settings but does
        /// not start connections.
        /// </summary>
        private GenWatch3DataPacketProcessor.Functions GenWatch3PacketProcessorFuntion = GenWatch3DataPacketProcessor.Functions.None;
        /// <summary>
        /// Replaced or set to null from the license and stop paths while the connection thread
        /// reads it, which is why the thread copies it to a local before use.
        /// </summary>
        private GenWatch3DataPacketProcessor PacketProcessor = null;
        private Thread ConnectionThread;
        /// <summary>
        /// Generated once per module instance and sent as the "Uniq" value of every update and
        /// delete notification trigger.
        /// </summary>
        private string TargetISPChangeGUID = Guid.NewGuid().ToString();
        #endregion

        #region GenWatch

        /// <summary>
        /// Called after Start method of the ModuleCore is called.
        /// </summary>
        public override void AfterStart()
        {
            // RestartConnectionThread first aborts any running connection thread, so calling this
            // again never leaves two threads sharing the request queue.
            RestartConnectionThread();
        }

        /// <summary>
        /// Called after Stop method of the ModuleCore is called.
        /// </summary>
        public override void AfterStop()
        {
            // The processor is stopped and cleared before the thread is aborted; the thread reads
            // it through a local copy, so clearing it here cannot cause a null dereference there.
            if (PacketProcessor != null)
            {
                PacketProcessor.Stop();
                PacketProcessor = null;
            }

            // The flag is passed by reference so the thread's while loop can see it and exit,
            // which stops and disposes its connections.
            GWCommon.AbortThread(ConnectionThread, ref ConnectionThreadShouldRun);
        }

        /// <summary>
        /// Called after the license is set
        /// </summary>
        /// <param name="licenseClass">the license</param>
        public override void AfterSetLicense(object licenseClass)
        {
            // A new infrastructure object is built from the inherited license field on every call,
            // replacing the previous one.
            LicenseInf = new GenWatchHelper.AliasHelper.LicenseInfrastructure();
            LicenseInf.LoadInfrastructure(license);

            // Unlike the other limits, this one uses Int32.Parse, so a non-numeric value throws
            // out of this method; an empty or missing restriction sets the limit to 0.
            string maxConnections = license.GetModuleRestriction(ModuleName, "Connections");
            if (!string.IsNullOrEmpty(maxConnections))
            {
                _maxConnections = Int32.Parse(maxConnections);
            }
            else
            {
                _maxConnections = 0;
            }

            // Entries are trimmed before the duplicate check, so " 1404" and "1404" count as one
            // system.
            ArrayList wacnSysList = LicenseInf.GetWacnAndSystemIdsList();
            for (int j = 0; j < wacnSysList.Count; j++)
            {
                string thisSystem = ((string)wacnSysList[j]).Trim();
                if (!_wacnsAndSystemIDs.Contains(thisSystem))
                {
                    _wacnsAndSystemIDs.Add(thisSystem);
                }
            }

            string maxIpConnections = license.GetModuleRestriction(ModuleName, "IPConnections");
            if (!string.IsNullOrEmpty(maxIpConnections))
            {
                // Only assigned when the restriction is present, so a missing restriction keeps
                // whatever value an earlier license load left.
                Int32.TryParse(maxIpConnections, out _maxIpConnections);
            }

            string maxRdacConnections = license.GetModuleRestriction(ModuleName, "RDACConnections");
            if (!string.IsNullOrEmpty(maxRdacConnections))
            {
                Int32.TryParse(maxRdacConnections, out _maxRdacConnections);
            }

            string maxRfConnections = license.GetModuleRestriction(ModuleName, "RFConnections");
            if (!string.IsNullOrEmpty(maxRfConnections))
            {
                Int32.TryParse(maxRfConnections, out _maxRfConnections);
            }

            string lcpSiteLicenses = license.GetModuleRestriction(ModuleName, "LCPSiteLicenses");
            if (!string.IsNullOrEmpty(lcpSiteLicenses))
            {
                Int32.TryParse(lcpSiteLicenses, out _lcpSiteLicenses);
            }

            // The mode and processor change only when this restriction exists; a value other than
            // Collect or Playback selects None, which stops any existing processor and creates no
            // new one.
            string functionType = license.GetModuleRestriction(ModuleName, "GenWatch3DataPacketProcessorMode");
            if (!string.IsNullOrEmpty(functionType))
            {
                if (GWCommon.StringCompare(functionType, "Collect"))
                {
                    GenWatch3PacketProcessorFuntion = GenWatch3DataPacketProcessor.Functions.Collect;
                }
                else if (GWCommon.StringCompare(functionType, "Playback"))
                {
                    GenWatch3PacketProcessorFuntion = GenWatch3DataPacketProcessor.Functions.Playback;
                }
                else
                {
                    GenWatch3PacketProcessorFuntion = GenWatch3DataPacketProcessor.Functions.None;
                }

                // The old processor is stopped before any replacement is created, so at most one
                // processor runs.
                if (PacketProcessor != null)
                {
                    PacketProcessor.Stop();
                    PacketProcessor = null;
                }

                if (GenWatch3PacketProcessorFuntion == GenWatch3DataPacketProcessor.Functions.Playback)
                {
                    GenWatch3DataPacketPlayback playback = new GenWatch3DataPacketPlayback("GW_Trbo");
                    // Packets raised during playback are handed to
                    // PacketProcessor_OnRimIIPacketSend, which puts them straight into
                    // GenericPacketsOut.
                    playback.OnGenWatch3DataPacketPlayback += new EventHandler<PacketPlaybackEventArgs>(PacketProcessor_OnRimIIPacketSend);
                    PacketProcessor = playback;
                    PacketProcessor.Start();
                }
                else if (GenWatch3PacketProcessorFuntion == GenWatch3DataPacketProcessor.Functions.Collect)
                {
                    // The collector receives packets from the connection thread's drain loop
                    // through CollectPacket.
                    PacketProcessor = new GenWatch3DataPacketCollector("GW_Trbo", 500);
                    PacketProcessor.Start();
                }
            }

            // The first thread start comes from AfterStart; a restart here happens only once
            // connections were actually started, so the new thread picks up the new limits and
            // WACN list.
            if (_connectionsLoaded)
            {
                RestartConnectionThread();
            }
        }

        /// <summary>
        /// Request connection status reports at regular intervals.
        /// </summary>
        public override void AfterConnectionTimerElapsed()
        {
            // Counts timer ticks; the check is "greater than 100", so the counter reaches 101
            // before it resets, giving one state request every 101 ticks.
            connectionStatusReport++;

            if (connectionStatusReport > 100)
            {
                connectionStatusReport = 0;
                // The request is only queued here; the states are built and sent later on the
                // connection thread, which owns the connections.
                ConnectionRequestPackets.Enqueue(new ConnectionStatesRequestPacket());
            }
        }

        /// <summary>
        /// Handles incoming packets and decides what to do with them.
        /// </summary>
        /// <param name="packet">The packet.</param>
        /// <returns>Always 0.</returns>
        public override int Put(ref GCPacket packet)
        {
            // This Increment is paired with the Decrement at the end of the method; every path
            // reaches it, and Put always returns 0.
            packet.Increment();
            PutNotificationPacket(ref packet);

            // Upper-casing makes the "ISW" and "ABORT" substring checks case-insensitive, while
            // the namespace comparisons below are exact, case-sensitive string equality.
            string upperPacketType = packet.PacketType.ToUpper();
            if (packet.Namespace == "HalcyonISW")
            {
                // Both conditions must hold: a packet type containing ISW and a target matching
                // "TRBO"; other HalcyonISW packets are dropped without being queued.
                if (upperPacketType.IndexOf("ISW") > -1 && GWCommon.StringCompare(packet.Target, "TRBO"))
                {
                    // The extra Increment covers the reference kept in the queued request, which
                    // outlives the Decrement at the end of Put.
                    packet.Increment();
                    // The cast throws if a matching packet is not a GenWatch3DataPacket.
                    GenWatch3DataPacket pIsw = (GenWatch3DataPacket)packet;
                    ISWPacketQueueObject isw = new ISWPacketQueueObject();
                    isw.Packet = pIsw;
                    // For example, type "ISW_ABORT" becomes ABORT_TASK, while "ISW_TRIGGER"
                    // becomes GENWATCH3_DATA_PACKET.
                    if (upperPacketType.IndexOf("ABORT") > -1)
                    {
                        isw.PacketType = ISWPacketQueueObject.Type.ABORT_TASK;
                    }
                    else
                    {
                        isw.PacketType = ISWPacketQueueObject.Type.GENWATCH3_DATA_PACKET;
                    }
                    ConnectionIswRequestPacket request = new ConnectionIswRequestPacket(isw);
                    ConnectionRequestPackets.Enqueue(request);
                }
            }
            else if (packet.Namespace == "GW_Security")
            {
                // Only the action and target pairs handled below produce a socket packet; any
                // other combination, such as Disable for an IdAction target, leaves packetOk false
                // and nothing is sent.
                bool packetOk = false;
                SecurityPacket security = (SecurityPacket)packet;
                SocketPacket socketPacket = new SocketPacket();
                if (security.Action == SecurityPacket.SecurityActions.Delete)
                {
                    if (security.ActionTargetType == SecurityPacket.ActionTargetTypes.IdAction)
                    {
                        socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityDeleteAction;
                        packetOk = true;
                    }
                    else if (security.ActionTargetType == SecurityPacket.ActionTargetTypes.User)
                    {
                        socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityDeleteUser;
                        packetOk = true;
                    }
                }
                else if (security.Action == SecurityPacket.SecurityActions.Disable)
                {
                    if (security.ActionTargetType == SecurityPacket.ActionTargetTypes.User)
                    {
                        socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityDisableUser;
                        packetOk = true;
                    }
                }
                else if (security.Action == SecurityPacket.SecurityActions.Enable)
                {
                    if (security.ActionTargetType == SecurityPacket.ActionTargetTypes.IdAction)
                    {
                        socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityEnableAction;
                        packetOk = true;
                    }
                    else if (security.ActionTargetType == SecurityPacket.ActionTargetTypes.User)
                    {
                        socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityEnableUser;
                        packetOk = true;
                    }
                }
                else if (security.Action == SecurityPacket.SecurityActions.Revoke)
                {
                    // Revoke is accepted for any target type and is the only case that also sends
                    // the IdActionString field.
                    socketPacket.PacketType = SocketPacket.SocketPacketType.SecurityRevokeUser;
                    socketPacket.Fields.Add("IdActionString", security.IdActionString);
                    packetOk = true;
                }

                if (packetOk == true)
                {
                    // Every accepted security packet carries the target name as its data and is
                    // queued on the inherited socketPackets queue.
                    socketPacket.Data = security.ActionTargetName;
                    socketPackets.Enqueue(socketPacket);
                }
            }
            else
            {
                // Packets from any other namespace are treated as module state packets.
                ProcessModuleStatePacket(ref packet);
            }
            packet.Decrement();
            return 0;
        }

        /// <summary>
        /// Destroy class.
        /// </summary>
        public override void Dispose()
        {
            // Performs the same shutdown as AfterStop, then disposes the license infrastructure
            // before the base class.
            if (PacketProcessor != null)
            {
                PacketProcessor.Stop();
                PacketProcessor = null;
            }

            GWCommon.AbortThread(ConnectionThread, ref ConnectionThreadShouldRun);
            LicenseInf.Dispose();
            base.Dispose();
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Empty Constructor
        /// </summary>
        public GenWatchMod()
        {
            // Both constructors set the same defaults; only the module id differs, "0" here and
            // the given id below.
            modstatus = "Loading";
            ModuleID = "0";
            Port = 10348;
            MDefaultPort = Port;
            NewSettingsAvailable = true;
            modstatus = "Loaded";
        }

        /// <summary>
        /// GenWatch Constructor
        /// </summary>
        /// <param name="iID">module id</param>
        public GenWatchMod(int iID)
        {
            modstatus = "Loading";
            ModuleID = iID.ToString();
            Port = 10348;
            MDefaultPort = Port;
            NewSettingsAvailable = true;
            modstatus = "Loaded";
        }
        #endregion

        #region User Methods

        /// <summary>
        /// Creates a DEMO connection setting only when none exists; it is enabled only when the
        /// global DemoVersion setting matches "TRBO", and it is written with fixed connection
        /// defaults plus empty SlotInfo1 to SlotInfo32 entries.
        /// </summary>
        private void CheckAddEvaluationSystem()
        {
            ModuleSettingsHelper.Setting masterSetting = new ModuleSettingsHelper.Setting(this.ModuleID, 0);
            // ReadSetting returning false means no DEMO connection setting is stored, so a new one
            // is built; existing settings are never overwritten.
            if (!ModuleSettingsHelper.Setting.ReadSetting(0, ModuleID, 0, "Connection", "DEMO", false, ref masterSetting))
            {
                //no setting found: check global setting for demo version
                bool doDemo = GWCommon.StringCompare(GenWatchSettings.GetSetting("DemoVersion"), "TRBO");

                masterSetting = new ModuleSettingsHelper.Setting(ModuleID, 0);

                masterSetting.FieldName = "Connection";
                masterSetting.FieldValue = "DEMO";

                masterSetting.UpdateChildSetting("Enabled", doDemo ? "1" : "0");
                masterSetting.UpdateChildSetting("IPAddress", "10.1.1.127"); //IP Address of connection
                masterSetting.UpdateChildSetting("Port", "50000");
                masterSetting.UpdateChildSetting("LocalPort", "0");
                masterSetting.UpdateChildSetting("PeerID", "1");
                masterSetting.UpdateChildSetting("RadioID", "1");
                masterSetting.UpdateChildSetting("Authentication", "");
                masterSetting.UpdateChildSetting("Source", ((int)TrboConnection.DataSource.NetworkLCP).ToString());
                masterSetting.UpdateChildSetting("WACNID", "00000");
                masterSetting.UpdateChildSetting("SystemID", "1404");
                masterSetting.UpdateChildSetting("ZoneID", "1");
                masterSetting.UpdateChildSetting("SiteID", "0");
                masterSetting.UpdateChildSetting("RawDataOption", "0"); //Raw Data Option
                masterSetting.UpdateChildSetting("FilterUser", "");

                for (int j = 1; j <= 32; j++)
                {
                    masterSetting.UpdateChildSetting("SlotInfo" + j, "");
                }

                // The child settings are only persisted by this WriteSettings call; without it the
                // demo connection would not be stored.
                masterSetting.WriteSettings("");
            }
        }

        /// <summary>
        /// Aborts the old thread before creating the new one, so only one thread ever consumes the
        /// request queue.
        /// </summary>
        private void RestartConnectionThread()
        {
            GWCommon.AbortThread(ConnectionThread, ref ConnectionThreadShouldRun);

            ThreadStart ts = new ThreadStart(ProcessConnectionsThread);
            ConnectionThread = new Thread(ts);
            // The managed thread id is read after the Thread object is created, so each restart
            // gets a distinct name such as module name plus "_ConnectionThread_" plus that id.
            ConnectionThread.Name = ModuleNameWithoutExtension + "_ConnectionThread_" + ConnectionThread.ManagedThreadId.ToString();
            // The flag must be set true before Start, because the abort above left it false and
            // the new loop would exit at once.
            ConnectionThreadShouldRun = true;
            ConnectionThread.Start();
        }

        /// <summary>
        /// Processes updates from GUI.
        /// </summary>
        /// <param name="gpacket"></param>
        protected override void SocketMethod(GuiPacket.GuiPacketClass gpacket)
        {
            if (gpacket.PacketType == GuiPacketClass.GuiPacketTypes.GuiPacketModule)
            {
                GWCommon.LogEvent(ref GenericPacketsOutBuffer, alog, SysLogPacket.SysLogLevels.DEBUG, ModuleNameWithoutExtension, ModuleNameWithoutExtension + "->ConnectionTimer_Elapsed->Check for GUI Updates", "Received update command from GUI.  Settings reloading...");

                // Data is split on ':'; for "x:Conn1:Conn2", alias is "Conn1" and newalias is
                // "Conn2". Fewer than two parts throws when reading the alias.
                string[] splitData = gpacket.Data.Split(":".ToCharArray()[0]);
                string alias = splitData[1];
                // Any data type other than change or delete is handled as an Add, which reloads
                // settings for all connections rather than only the named one.
                switch (gpacket.DataType)
                {
                    case GuiPacketClass.GuiDataTypes.DataSetChange:
                        string newalias = splitData[2];
                        ConnectionRequestPackets.Enqueue(new ConnectionModificationRequest(ConnectionModificationRequest.UpdateAction.Update, alias, newalias));
                        break;
                    case GuiPacketClass.GuiDataTypes.DataSetDelete:
                        ConnectionRequestPackets.Enqueue(new ConnectionModificationRequest(ConnectionModificationRequest.UpdateAction.Delete, alias, String.Empty));
                        break;
                    default:
                        ConnectionRequestPackets.Enqueue(new ConnectionModificationRequest(ConnectionModificationRequest.UpdateAction.Add, alias, String.Empty));
                        break;
                }
            }
        }
        #endregion

        #region GenWatch Module Thread

        /// <summary>
        /// Staging queue filled only on the connection thread by connections, handlers and log
        /// events; the thread's drain loop moves it into GenericPacketsOut.
        /// </summary>
        private ThreadQueue GenericPacketsOutBuffer = new ThreadQueue();
        /// <summary>
        /// Continually runs during thread execution.
        /// </summary>
        protected bool ConnectionThreadShouldRun = true;
        /// <summary>
        /// Cross-thread request queue: Put, SocketMethod and the timer enqueue, and only the
        /// connection thread dequeues.
        /// </summary>
        private ThreadQueue ConnectionRequestPackets = new ThreadQueue();

        private void ProcessConnectionsThread()
        {
            // The collection is local to this thread run, so every restart builds fresh
            // connections and a failed settings load ends the thread before the loop.
            TrboCommCollection trboConns = new TrboCommCollection(ref LicenseInf, ref GenericPacketsOutBuffer, ref alog, _wacnsAndSystemIDs);
            if (!ProcessConnectionsThread_GetSettings(ref trboConns))
            {
                modstatus = "Error";
                ProcessConnectionsThread_StopConnections(ref trboConns);
                trboConns.Dispose();
                return;
            }

            // In Playback mode no connections are started and _connectionsLoaded stays false, so a
            // later license change does not restart the thread.
            if (GenWatch3PacketProcessorFuntion != GenWatch3DataPacketProcessor.Functions.Playback)
            {
                if (!trboConns.StartConnections())
                {
                    modstatus = "Error";
                }
                else
                {
                    ModuleState = GenWatchHelper.ModuleCore.ModuleStates.Running;

                    _connectionsLoaded = true;
                }
            }

            while (ConnectionThreadShouldRun)
            {
                //connection request packets from other threads
                if (ConnectionRequestPackets.WaitforCount(20) > 0)
                {
                    ConnectionRequestPacket request = ConnectionRequestPackets.Dequeue() as ConnectionRequestPacket;
                    // Queue items that are not connection requests are skipped, and the output
                    // drain is skipped for that pass too.
                    if (request == null)
                    {
                        continue;
                    }

                    //connection state request
                    if (request.Type == ConnectionRequestPacket.ConnectionRequestTypes.RequestConnectionStates)
                    {
                        ProcessConnectionsThread_ReportConnectionStates(trboConns);
                    }
                    //isw packet for trbo connections
                    else if (request.Type == ConnectionRequestPacket.ConnectionRequestTypes.ProcessIsw)
                    {
                        // This cast relies on the ProcessIsw type being set only by the
                        // ConnectionIswRequestPacket constructor.
                        trboConns.ProcessISW(((ConnectionIswRequestPacket)request).Packet);
                    }
                    //connection modification
                    else if (request.Type == ConnectionRequestPacket.ConnectionRequestTypes.ModifyConnection)
                    {
                        ConnectionModificationRequest modifyRequest = request as ConnectionModificationRequest;
                        if (modifyRequest == null)
                        {
                            continue;
                        }
                        ProcessConnectionsThread_HandleModifyConnectionRequest(ref trboConns, modifyRequest);
                    }
                }

                //add generic packets to the output in a bulk method
                while (GenericPacketsOutBuffer.Count > 0 && ConnectionRequestPackets.Count == 0)
                {
                    GCPacket packet = GenericPacketsOutBuffer.Dequeue() as GCPacket;
                    GenericPacketsOut.Enqueue(packet);

                    // Copied to a local because another thread can replace or clear
                    // PacketProcessor while this loop runs.
                    GenWatch3DataPacketProcessor processor = PacketProcessor;
                    if (processor != null)
                    {
                        if (processor.Function == GenWatch3DataPacketProcessor.Functions.Collect)
                        {
                            if (processor != null)
                            {
                                GenWatch3DataPacket trboPacket = packet as GenWatch3DataPacket;
                                if (trboPacket != null)
                                {
                                    ((GenWatch3DataPacketCollector)processor).CollectPacket(trboPacket);
                                }
                            }
                        }
                    }
                }
            }

            // Reached once ConnectionThreadShouldRun becomes false; every connection is stopped
            // and disposed before the collection itself is disposed.
            ProcessConnectionsThread_StopConnections(ref trboConns);
            if (trboConns != null)
            {
                trboConns.Dispose();
            }
        }

        /// <summary>
        /// Add reloads settings and starts connections; Update and Delete first send a notification
        /// to GW_Halcyon with the connection's current system, zone and site, then change the
        /// collection.
        /// </summary>
        private void ProcessConnectionsThread_HandleModifyConnectionRequest(ref TrboCommCollection trboConns, ConnectionModificationRequest modifyRequest)
        {
            if (modifyRequest.Action == ConnectionModificationRequest.UpdateAction.Add)
            {
                ProcessConnectionsThread_GetSettings(ref trboConns);
                trboConns.StartConnections();
            }
            else if (modifyRequest.Action == ConnectionModificationRequest.UpdateAction.Update)
            {
                // The lookup happens before the reload, so the notification carries the values in
                // effect before the update; a name with no connection sends no notification but
                // still reaches ReloadConnection.
                TrboConnection conn = trboConns[modifyRequest.Name];
                if (conn != null)
                {
                    TriggerPacket trigger = new TriggerPacket();
                    trigger.Add("Uniq", TargetISPChangeGUID);
                    trigger.Add("Type", "Notification");
                    // SystemID is written in hex: system 255, zone 2 and site 3 give
                    // "UPDATE:FF:2:3".
                    trigger.Add("Message", "UPDATE:" + conn.SystemID.ToString("X") + ":" + conn.ZoneID.ToString() + ":" + conn.SiteID.ToString());
                    trigger.Add("FileName", String.Empty);
                    trigger.Add("Role", String.Empty);
                    trigger.Add("SoundFileName", String.Empty);
                    trigger.Add("RepeatInList", "1");
                    trigger.Target = "GW_Halcyon";
                    // Incremented before queuing, like the other generated packets, because the
                    // drain loop passes it on to GenericPacketsOut.
                    trigger.Increment();
                    this.GenericPacketsOutBuffer.Enqueue(trigger);
                }
                trboConns.ReloadConnection(modifyRequest.Name, modifyRequest.NewName);
            }
            else if (modifyRequest.Action == ConnectionModificationRequest.UpdateAction.Delete)
            {
                TrboConnection conn = trboConns[modifyRequest.Name];
                if (conn != null)
                {
                    TriggerPacket trigger = new TriggerPacket();
                    trigger.Add("Uniq", TargetISPChangeGUID);
                    trigger.Add("Type", "Notification");
                    trigger.Add("Message", "DELETE:" + conn.SystemID.ToString("X") + ":" + conn.ZoneID.ToString() + ":" + conn.SiteID.ToString());
                    trigger.Add("FileName", String.Empty);
                    trigger.Add("Role", String.Empty);
                    trigger.Add("SoundFileName", String.Empty);
                    trigger.Add("RepeatInList", "1");
                    trigger.Target = "GW_Halcyon";
                    trigger.Increment();
                    this.GenericPacketsOutBuffer.Enqueue(trigger);
                }
                // The connection is removed from the collection before it is stopped and disposed,
                // so later lookups by name no longer find it.
                trboConns.Remove(trboConns[modifyRequest.Name]);
                if (conn != null)
                {
                    conn.Stop();
                    conn.Dispose();
                }
            }

            // Logged after every modification request, whichever action was taken.
            GWCommon.LogEvent(ref GenericPacketsOutBuffer, alog, SysLogPacket.SysLogLevels.DEBUG, ModuleNameWithoutExtension, ModuleNameWithoutExtension + "->ProcessConnections->Process Updates from GUI", "Settings reloaded.");
        }

        /// <summary>
        /// Sends one "Connection State Changed" trigger per connection to GW_Alert; a disabled
        /// connection is reported as Disabled before any port check.
        /// </summary>
        private void ProcessConnectionsThread_ReportConnectionStates(TrboCommCollection trboConns)
        {
            if (trboConns != null)
            {
                for (int j = 0; j < trboConns.Count; j++)
                {
                    TriggerPacket trigger = new TriggerPacket();
                    trigger.Target = "GW_Alert";
                    trigger.Add("Type", "Connection State Changed");

                    if (trboConns[j].Enabled == false)
                    {
                        trigger.Add("Connection State", ((int)GenAlert.ConnectionStates.Disabled).ToString());
                    }
                    else if (trboConns[j].Port == 8002)
                    {
                        if (trboConns[j].LinkUp)
                        {
                            trigger.Add("Connection State", ((int)GenAlert.ConnectionStates.Active).ToString());
                        }
                        else
                        {
                            trigger.Add("Connection State", ((int)GenAlert.ConnectionStates.Inactive).ToString());
                        }
                    }
                    else
                    {
                        if (((IP_Conn)trboConns[j]).DataReceived)
                        {
                            trigger.Add("Connection State", ((int)GenAlert.ConnectionStates.Active).ToString());
                        }
                        else
                        {
                            trigger.Add("Connection State", ((int)GenAlert.ConnectionStates.Stopped).ToString());
                        }
                    }

                    trigger.Add("Source Connection", trboConns[j].Alias);
                    trigger.Add("Source Module", "GW_TRBO");
                    trigger.Increment();
                    GenericPacketsOutBuffer.Enqueue(trigger);
                }
            }
        }

        /// <summary>
        /// Marks the module as not a client, then loads connection settings within the license
        /// limits; a false result means the load failed.
        /// </summary>
        private bool ProcessConnectionsThread_GetSettings(ref TrboCommCollection trboConns)
        {
            GWCommon.SetModuleIsClientProperty(Convert.ToInt32(ModuleID), false);

            return trboConns.GetSettings(_maxConnections, ModuleID, _lcpSiteLicenses, _maxIpConnections, _maxRdacConnections, _maxRfConnections);
        }

        /// <summary>
        /// Loads settings, then gives each enabled connection the current license infrastructure
        /// before starting it; on a failed load it sets the Error status and starts nothing.
        /// </summary>
        private void ProcessConnectionsThread_StartConnections(ref TrboCommCollection trboConns)
        {
            if (!ProcessConnectionsThread_GetSettings(ref trboConns))
            {
                modstatus = "Error";
                return;
            }

            GWCommon.LogEvent(ref GenericPacketsOutBuffer, alog, SysLogPacket.SysLogLevels.DEBUG, ModuleNameWithoutExtension, ModuleNameWithoutExtension + "->StartConnections", "Number of Active Connections: " + trboConns.Count.ToString());

            for (int j = 0; j < trboConns.Count; j++)
            {
                if (trboConns[j].Enabled == true)
                {
                    trboConns[j].LicenseInf = LicenseInf;
                    trboConns[j].Start();
                    GWCommon.LogEvent(ref GenericPacketsOutBuffer, alog, SysLogPacket.SysLogLevels.DEBUG, ModuleNameWithoutExtension, ModuleNameWithoutExtension + "->StartConnections->Open Client TCP/IP Connection", "Started client connection: " + trboConns[j].Description);
                }
            }
        }

        /// <summary>
        /// Each connection is stopped before it is disposed, and the collection is cleared so no
        /// disposed connection remains in it.
        /// </summary>
        private void ProcessConnectionsThread_StopConnections(ref TrboCommCollection trboConns)
        {
            for (int j = 0; j < trboConns.Count; j++)
            {
                trboConns[j].Stop();
                trboConns[j].Dispose();
            }
            trboConns.Clear();
        }

        /// <summary>
        /// Applies a settings record to a single connection by passing it to that connection's
        /// SetConnectionSettings.
        /// </summary>
        private void ProcessConnectionsThread_SetConnectionSettings(ModuleSettingsHelper.Setting setting, ref TrboConnection trboConns)
        {
            trboConns.SetConnectionSettings(setting);
        }

        /// <summary>
        /// Playback packets skip GenericPacketsOutBuffer and go straight to GenericPacketsOut, so
        /// they are neither held back by queued requests nor collected.
        /// </summary>
        private void PacketProcessor_OnRimIIPacketSend(object sender, PacketPlaybackEventArgs e)
        {
            e.Packet.Increment();
            this.GenericPacketsOut.Enqueue(e.Packet);
        }

        #endregion
    }
}
