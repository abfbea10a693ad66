/*
 * Takes infrastructure packets from DIP SQL translators or capture playback, queues them, and
 * turns them into database rows and re-encoded output packets on a dedicated worker thread. The
 * worker decodes each packet through the packet factory into responses and holds them in a list.
 * Once a response's local receive time is older than SYSTEM_LATENCY_ALLOWANCE, the worker releases
 * it in order of its Dt time, auto-adds its RFSS, and dispatches it by response type to a per-type
 * handler. Open must run first, since it creates the factory, monitors, topology list, response
 * list, output title and worker thread. Close ends the worker loop by clearing ModuleIsRunning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using DorneFen.Packets.TN9400;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.Responses;
using DorneFen.Packets.Tn9400.Responses.Json;
using Genesis.Utility;
using DorneFen.Packets.Archiving.P25;
using DorneFen.SystemResources.Database;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.RENVIREX.Codeword;
using DorneFen.CallProcessing;
using DorneFen.DataCapture;
using DorneFen.SystemResources;
using DorneFen.SystemResources.Calls;
using DorneFen.Packets;

namespace DorneFen
{
    public partial class Dip2SqlModule : DrasaRex.Module.ToSQL.ToSQLModule
    {
        /// <summary>
        /// Milliseconds, used twice: as the minimum gap between release passes in ProcessPackets
        /// and as the minimum age a response must reach before release. A response that just misses
        /// one pass can wait for the next, so it may sit for roughly twice this value before it is
        /// output.
        /// </summary>
        private const int SYSTEM_LATENCY_ALLOWANCE = 500;

        /// <summary>
        /// Runs ProcessPackets. Open starts it after every object it uses has been created.
        /// </summary>
        private Thread packetProcessingThread;
        /// <summary>
        /// Checked once per loop iteration, so the worker exits only after finishing the iteration
        /// in progress when Close clears it.
        /// </summary>
        private Boolean ModuleIsRunning;
        /// <summary>
        /// Every packet produced by OutputProcessedPacket is sent on this published title.
        /// </summary>
        private DrasaRex.Net.Poly.PolyTitle ptOutput;
        private DipPacketFactory PacketFactory;
        /// <summary>
        /// Topology tree indexed by WACN, system, RFSS and site. Its events call back into this
        /// class to output PTT packets and to insert or delete resource rows.
        /// </summary>
        private P25WacnList Wacns;
        private LinkRecoveryMonitor LinkRecoveryMon;
        private InterconnectPrivateCalls ActiveInterconnectPrivateCalls;
        private InterconnectGroupCalls ActiveInterconnectGroupCalls;

        /// <summary>
        /// Decoded responses waiting out the latency allowance. Each entry carries the source
        /// packet's WACN, system, RFSS and site ids along with the response. In the code here, only
        /// the worker thread adds to or removes from this list.
        /// </summary>
        private List<PrioritizedResposnePacket> PrioritizedBaseResponseList;

        /// <summary>
        /// Sets ModuleIsRunning before the worker thread starts, otherwise the loop would exit on
        /// its first check. The output title is published before the thread starts so that the
        /// first release pass can send.
        /// </summary>
        public override void Open()
        {
            PacketFactory = new DorneFen.Packets.TN9400.DipPacketFactory();
            LinkRecoveryMon = new LinkRecoveryMonitor();
            LinkRecoveryMon.OnDoLinkRecoveryGroup += 
                new EventHandler<LinkRecoveryEventArgs>(LinkRecoveryMon_OnDoLinkRecoveryGroup);
            LinkRecoveryMon.OnDoLinkRecoveryPrivate += 
                new EventHandler<LinkRecoveryEventArgs>(LinkRecoveryMon_OnDoLinkRecoveryPrivate);

            ActiveInterconnectPrivateCalls = new InterconnectPrivateCalls();
            ActiveInterconnectGroupCalls = new InterconnectGroupCalls();

            base.Open();

            ModuleIsRunning = true;
            this.Wacns = new P25WacnList();
            this.Wacns.OnPttStateChanged += new EventHandler<PttStateChangedEventArgs>(Wacns_OnPttStateChanged);
            this.Wacns.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(Wacns_OnAddOrLoadResource);
            this.Wacns.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(Wacns_OnDeleteResource);
            this.PrioritizedBaseResponseList = new List<PrioritizedResposnePacket>();
            // The title name is the shared DIP pipe root and the live pipe name joined by a
            // backslash.
            ptOutput = Library.PublishTitle(DorneFen.SharedConstant.DipPipeNameRoot + "\\" + DorneFen.SharedConstant.DipPipeNameLive);
            ptOutput.AddVersion("*", false, new DrasaRex.Module.DefaultCMAFFilter());
            packetProcessingThread = new Thread(ProcessPackets);
            packetProcessingThread.Start();
        }

        /// <summary>
        /// PTT state packets go straight to output, bypassing the latency list and its Dt ordering.
        /// </summary>
        void Wacns_OnPttStateChanged(object sender, PttStateChangedEventArgs e)
        {
            OutputProcessedPacket(e.Packet);
        }

        /// <summary>
        /// Inserts a newly seen resource and stores the insert's scalar result as its Uniq key; the
        /// result is cast to int, so a non-int result throws. Only an exact P25ChannelIdentifier,
        /// not a subclass, is then read back and loaded from its row. A null or empty insert
        /// statement leaves the resource and its Uniq untouched.
        /// </summary>
        private void Wacns_OnAddOrLoadResource(object sender, P25BaseResourceAutoAddOrLoadEventArgs e)
        {
            string sql = SystemResources.Database.Insert.Get(e.Resource);
            if (!String.IsNullOrEmpty(sql))
            {
                e.Resource.Uniq = (int)ExecuteScalar(sql);
                if (e.Resource.GetType() == typeof(P25ChannelIdentifier))
                {
                    e.Resource.Load(ExecuteReader(SystemResources.Database.Load.Get(e.Resource)));
                }
            }
        }

        /// <summary>
        /// Reports through e.Result: ResourceNotKnown when no delete statement exists,
        /// NoRowsAffectedByDelete when the scalar result is 0, otherwise Deleted. The scalar result
        /// is treated as the affected row count.
        /// </summary>
        private void Wacns_OnDeleteResource(object sender, P25BaseResourceDeleteEventArgs e)
        {
            string sql = SystemResources.Database.Delete.Get(e.Resource);
            if (String.IsNullOrEmpty(sql))
            {
                e.Result = P25BaseResourceDeleteEventArgs.Results.ResourceNotKnown;
                return;
            }

            int rowsAffectedByDelete = (int)ExecuteScalar(sql);
            if (rowsAffectedByDelete == 0)
            {
                e.Result = P25BaseResourceDeleteEventArgs.Results.NoRowsAffectedByDelete;
                return;
            }

            e.Result = P25BaseResourceDeleteEventArgs.Results.Deleted;
        }

        /// <summary>
        /// Playback is stopped before the loop flag is cleared, so replayed packets stop entering
        /// the queue. The worker thread is not joined and may finish its current iteration after
        /// base.Close returns.
        /// </summary>
        public override void Close()
        {
            this.DataCapture.StopPlayback();

            ModuleIsRunning = false;
            base.Close();
        }

        /// <summary>
        /// Each call creates a separate translator, and every translator feeds the same queue
        /// through dt_DataReceived.
        /// </summary>
        public override void GetSqlTranslator(DrasaRex.CMAF.CMAFReaderSetting rs)
        {
            DorneFen.DIPSQLTranslator dt = new DIPSQLTranslator();
            dt.DataReceived += new DorneFen.Handlers.InfrastructureDataReceivedEventHandler(dt_DataReceived);
            dt.CmafClientConnect += new DrasaRex.Net.SuperEventHandler(dt_Connect);
            dt.CmafClientDisconnect += new DrasaRex.Net.SuperEventHandler(dt_Disconnect);
            AddTranslator(dt, rs);
        }

        /// <summary>
        /// Logged as an error with event number 24. The connect handler below logs as information
        /// with 0.
        /// </summary>
        void dt_Disconnect(object sender, DrasaRex.Net.SuperEventArgs e)
        {
            WriteEventLogEntry(sender, string.Format("A DIP 2SQL disconnection has occurred to Reader: {0}. 2SQL will attempt to reconnect in 30 seconds",
                                          e.Connection.Address + ":" + e.Connection.Port),
                                          EventLogEntryType.Error, 24);
        }

        void dt_Connect(object sender, DrasaRex.Net.SuperEventArgs e)
        {
            WriteEventLogEntry(sender, string.Format("A DIP 2SQL connection has been established to Reader: {0}.",
                                          e.Connection.Address + ":" + e.Connection.Port),
                                          EventLogEntryType.Information, 0);
        }

        /// <summary>
        /// Wraps the message, entry type and number in event args and raises them through
        /// CreateWindowsEventLogEntryEvent.
        /// </summary>
        void WriteEventLogEntry(object sender, string message, EventLogEntryType eventLogEntryType, int errorNumber)
        {
            CreateWindowsEventLogEntryEvent(sender, new WindowsEventLogEntryEventArgs(message, eventLogEntryType, errorNumber));
        }

        public string GetDefaultDataCaptureFolder()
        {
            return Tn9400DataCapture.DefaultPath;
        }

        public bool StartDataCapture()
        {
            return this.DataCapture.StartDataCapture();
        }

        /// <summary>
        /// The written file name and any error text come back through the ref parameters.
        /// modeAfterWrite sets the capture mode that follows the write.
        /// </summary>
        public bool WriteCapturedData(ref string resultingFileName, ref string error, Tn9400DataCapture.Modes modeAfterWrite)
        {
            return this.DataCapture.WriteToFile(ref resultingFileName, ref error, modeAfterWrite);
        }

        /// <summary>
        /// Replayed packets go into the same queue as live ones, so the worker processes them in
        /// exactly the same way.
        /// </summary>
        public bool PlayCaptureFile(string fileNameWithPath, ref string error)
        {
            return this.DataCapture.PlayCaptureFileToThreadQueue(packetQueue, fileNameWithPath, ref error);
        }

        /// <summary>
        /// Called from the worker thread during release passes and codeword handling, and from
        /// whatever thread raises the PTT state event.
        /// </summary>
        private void OutputProcessedPacket(RenviRexPacket packet)
        {
            byte[] encoded = RenviRexClient.Encode(packet);
            ptOutput.Send(encoded);
        }

        /// <summary>
        /// Add the Infrastructure packets to a queue to be processed.
        /// </summary>
        void dt_DataReceived(InfrastructurePacket data)
        {
            // The packet is queued before capture, so processing does not depend on capture
            // succeeding. Capture errors are only traced.
            packetQueue.Enqueue(data);

            if (DataCapture.Mode == Tn9400DataCapture.Modes.Capturing) 
            {
                string error = string.Empty;
                DataCapture.AddData(data, ref error);
                if (error.Length > 0)
                {
                    Trace.WriteLine(error);
                }
            }
        }

        /// <summary>
        /// Each iteration handles at most one queued packet, then runs a release pass if more than
        /// SYSTEM_LATENCY_ALLOWANCE ms have passed since the last one, then runs link recovery if
        /// its interval is due, then checks call processing. An exception from any step is traced
        /// and the loop continues. If a release pass fails partway, the failing entry has already
        /// been removed and the unvisited ones stay in the list for the next pass.
        /// </summary>
        private void ProcessPackets()
        {
            DateTime lastTime = DateTime.Now;

            while (ModuleIsRunning)
            {
                try
                {
                    // Only one packet is dequeued per iteration, so a backlog drains one packet
                    // per loop while the timed checks below still run.
                    if (packetQueue.WaitForCount(100) > 0)
                    {
                        // The as cast turns any queued object that is not an InfrastructurePacket
                        // into null, which ProcessPacket ignores.
                        InfrastructurePacket packet = packetQueue.Dequeue() as InfrastructurePacket;
                        ProcessPacket(packet);
                    }

                    // release prioritized responses whose local receive time is older than the latency allowance.
                    // They are released in order of their Dt time.

                    if (DateTime.Now.Subtract(lastTime).TotalMilliseconds > SYSTEM_LATENCY_ALLOWANCE)
                    {
                        // lastTime is reset only after a pass, so passes are spaced by at least
                        // the allowance.
                        ProcessPrioritizedBaseResponseList();
                        lastTime = DateTime.Now;
                    }

                    // check the link recovery manager if past interval.

                    DateTime serverTime = DateTime.Now;

                    // One timestamp serves both the interval check and the processing it triggers,
                    // so they agree on the current time.
                    if (LinkRecoveryMon.CheckLinkRecoveryProcessingInterval(serverTime))
                        LinkRecoveryMon.DoLinkRecoveryProcessing(serverTime);

                    CheckCallProcessingManagerInterval(serverTime);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(DrasaRex.Diagnostic.ExceptionHelper.GetCompleteExceptionStackTrace(ex));
                }
            }
        }

        /// <summary>
        /// Decodes one packet into zero or more responses and appends each non-null response to the
        /// latency list tagged with the packet's topology ids. Nothing is output here. A factory
        /// exception is traced, then rethrown to ProcessPackets, which traces it again and
        /// continues. A null packet returns immediately.
        /// </summary>
        private void ProcessPacket(InfrastructurePacket packet)
        {
            #region Validate Packet

            if (packet == null)
                return;

            #endregion

            List<BaseResponse> events;
            try
            {
                events = PacketFactory.ProcessData(packet.SourceGuid, packet);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(DrasaRex.Diagnostic.ExceptionHelper.GetCompleteExceptionStackTrace(ex));
                throw ex; // keep bubbling it up.
            }

            for (int x = 0; x < events.Count; x++)
            {
                BaseResponse response = events[x];
                // Null entries in the factory's list are traced and skipped rather than stopping
                // the rest.
                if (response == null)
                {
                    System.Diagnostics.Trace.WriteLine("Non Tn9400 BaseResponse packet received");
                    continue;
                }

                PrioritizedBaseResponseList.Add(new PrioritizedResposnePacket(packet.WacnId, packet.SystemId, packet.RfssId, packet.SiteId, response));
            }
        }

        /// <summary>
        /// Takes a snapshot with ToList of entries older than the allowance by LocalDt, ordered by
        /// Dt, so removing entries does not disturb the enumeration. Example with an allowance of
        /// 500: A has Dt 10:00:02 and was queued 700 ms ago, B has Dt 10:00:01 and was queued 600
        /// ms ago, C was queued 200 ms ago. B is released, then A, and C waits for a later pass.
        /// Each released entry is removed, then its RFSS is auto-added, then it is dispatched.
        /// Response types missing from the switch are dropped after the auto-add.
        /// </summary>
        private void ProcessPrioritizedBaseResponseList()
        {
            var prioritizedResponses = PrioritizedBaseResponseList.Where(l => DateTime.Now.Subtract(l.LocalDt).TotalMilliseconds > SYSTEM_LATENCY_ALLOWANCE).OrderBy(l => l.Dt).ToList();

            foreach (var pkt in prioritizedResponses)
            {
                // remove it from the list.
                PrioritizedBaseResponseList.Remove(pkt);

                // Do the topology autoadd.  
                AutoAddRfss(pkt.WacnId, pkt.SystemId, pkt.RfssId);

                // process the packet.
                switch (pkt.ResponsePacket.ResponseType)
                {
                    // Keep-alives are output directly and carry the site id; no further processing
                    // takes place.
                    case BaseResponse.ResponseTypes.KeepAlive:
                        {
                            RenviRexKeepAlive pt = new RenviRexKeepAlive(
                                              pkt.ResponsePacket.RawData,
                                              pkt.WacnId,
                                              pkt.SystemId,
                                              pkt.RfssId,
                                              pkt.SiteId,
                                              pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.KeepAlive);
                            OutputProcessedPacket(pt);
                        }
                        break;
                    // Each JSON case builds a packet from the raw data, the topology ids and the
                    // response cast with as to its specific type, so a mismatched type yields a
                    // null typed response. Affiliation, registration, PTT and call-end packets
                    // carry no site id, while data-end and channel cases do.
                    case BaseResponse.ResponseTypes.JsonAffitiationNotification:
                        {
                            RenviRexSubscriberAffiliation pt = new RenviRexSubscriberAffiliation(
                                             pkt.ResponsePacket.RawData,
                                             pkt.WacnId, pkt.SystemId, pkt.RfssId,
                                             pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.AffiliationNotification);

                            ProcessRenviRexSubscriberAffiliationPacket(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonDeaffiliationNotification:
                        {
                            RenviRexSubscriberDeaffiliation pt = new RenviRexSubscriberDeaffiliation(
                                            pkt.ResponsePacket.RawData,
                                            pkt.WacnId,
                                            pkt.SystemId,
                                            pkt.RfssId,
                                            pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.DeaffiliationNotification);

                            ProcessRenviRexSubscriberDeaffiliationPacket(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonRegistrationNotification:
                        {
                            RenviRexSubscriberRegistration pt = new RenviRexSubscriberRegistration(
                                      pkt.ResponsePacket.RawData,
                                      pkt.WacnId,
                                      pkt.SystemId,
                                      pkt.RfssId,
                                      pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.RegistrationNotification);
                            ProcessRenviRexSubscriberRegistrationPacket(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonDeregistrationNotification:
                        {
                            RenviRexSubscriberDeregistration pt = new RenviRexSubscriberDeregistration(
                                                 pkt.ResponsePacket.RawData,
                                                 pkt.WacnId,
                                                 pkt.SystemId,
                                                 pkt.RfssId,
                                                 pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.DeregistrationNotification);
                            ProcessRenviRexSubscriberDeregistrationPacket(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    // Codewords pass the untyped response, because ProcessCodeword decides which
                    // codeword class applies.
                    case BaseResponse.ResponseTypes.JsonCodewordNotification:
                        ProcessCodeword(pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId, pkt.ResponsePacket);
                        break;
                    case BaseResponse.ResponseTypes.JsonPttNotification:
                        {
                            RenviRexCallPttRequest pt = new RenviRexCallPttRequest(
                                              pkt.ResponsePacket.RawData,
                                              pkt.WacnId,
                                              pkt.SystemId,
                                              pkt.RfssId,
                                              pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.PttNotification);

                            ProcessRenviRexCallPttRequest(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonEndNotification:
                        {
                            RenviRexCallEnd pt = new RenviRexCallEnd(
                                              pkt.ResponsePacket.RawData,
                                              pkt.WacnId,
                                              pkt.SystemId,
                                              pkt.RfssId,
                                              pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.EndNotification);
                            ProcessRenviRexCallEnd(pkt.WacnId, pkt.SystemId, pkt.RfssId, pt);
                        }
                        break;
                    // Data-end and both channel cases pass the site id as well as the other
                    // topology ids.
                    case BaseResponse.ResponseTypes.JsonDataEndNotification:
                        {
                            RenviRexDataEnd pt = new RenviRexDataEnd(
                                              pkt.ResponsePacket.RawData,
                                              pkt.WacnId,
                                              pkt.SystemId,
                                              pkt.RfssId,
                                              pkt.SiteId,
                                              pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.DataEndNotification);
                            ProcessRenviRexDataEnd(pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonChannelAllocated:
                        {
                            RenviRexChannelAllocated pt = new RenviRexChannelAllocated(
                                                 pkt.ResponsePacket.RawData,
                                                 pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId,
                                                 pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.ChannelAllocatedNotification);
                            ProcessRenviRexChannelAllocated(pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId, pt);
                        }
                        break;
                    case BaseResponse.ResponseTypes.JsonChannelFree:
                        {
                            RenviRexChannelFree pt = new RenviRexChannelFree(
                                                 pkt.ResponsePacket.RawData,
                                                 pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId,
                                                 pkt.ResponsePacket as DorneFen.Packets.Tn9400.Responses.Json.ChannelFreeNotification);
                            ProcessRenviRexChannelFree(pkt.WacnId, pkt.SystemId, pkt.RfssId, pkt.SiteId, pt);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a codeword from the notification and drops it when the factory returns null. Type
        /// tests run in a fixed order (inbound multi-block, inbound single-block, outbound
        /// multi-block, outbound single-block), and the first match is handled. The handlers'
        /// results are ignored here.
        /// </summary>
        private void ProcessCodeword(string wacnId, string systemId, int rfssId, int siteId, BaseResponse codewordBaseResponse)
        {
            // The as cast gives null for a response that is not a CodewordNotification, and that
            // null is passed to the factory unchanged.
            DorneFen.Packets.Tn9400.Responses.Json.CodewordNotification notification = codewordBaseResponse as DorneFen.Packets.Tn9400.Responses.Json.CodewordNotification;

            var codeword = GetCodewordFactory.GetGetCodewordByCodewordNotification(codewordBaseResponse.RawData, wacnId, systemId, rfssId, notification);
            if (codeword == null)
                return;

            var imCodeword = codeword as GetInboundMultiBlockCodeword;
            if (imCodeword != null)
            {
                ProcessGetInboundMultiBlockCodeword(wacnId, systemId, rfssId, siteId, imCodeword);
                return;
            }
            var isCodeword = codeword as GetInboundSingleBlockCodeword;
            if (isCodeword != null)
            {
                ProcessGetInboundSingleBlockCodeword(wacnId, systemId, rfssId, siteId, isCodeword);
                return;
            }
            var omCodeword = codeword as GetOutboundMultiBlockCodeword;
            if (omCodeword != null)
            {
                ProcessGetOutboundMultiBlockCodeword(wacnId, systemId, rfssId, siteId, omCodeword);
                return;
            }
            var osCodeword = codeword as GetOutboundSingleBlockCodeword;
            if (osCodeword != null)
            {
                ProcessGetOutboundSingleBlockCodeword(wacnId, systemId, rfssId, siteId, osCodeword);
                return;
            }
        }

        /// <summary>
        /// Currently handles RADIO_MONITOR_ENHANCED_REQUEST and TELEPHONE_INTERCONNECT_PSTN_DIAL_REQUEST.
        /// </summary>
        /// <returns>true if the codeword was handled.</returns>
        public bool ProcessGetInboundMultiBlockCodeword(string wacnId, string systemId, int rfssId, int siteId, GetInboundMultiBlockCodeword imCodeword)
        {
            // Without a decoded P25 packet, nothing is output and false is returned.
            if (imCodeword.P25Packet == null)
                return false;

            // Output the packet.
            OutputProcessedPacket(imCodeword);

            // Call Processing
            LinkRecoveryMon.ProcessPacket(imCodeword);

            // Get the site.
            P25Site site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];

            //--------------------------------------------------------------------//
            // Handle TELEPHONE_INTERCONNECT_PSTN_DIAL_REQUEST                    //
            //--------------------------------------------------------------------//
            if (imCodeword.P25Packet.OpCode == DALMEZA.TrunkingMultiBlock.Inbound.InboundTrunkingMultiBlockOpcode.TELE_INT_DIAL_REQ)
            {
                // Before this point every codeword with a P25 packet has already been output and
                // passed to LinkRecoveryMon, whether or not its opcode is handled below.
                DALMEZA.TrunkingMultiBlock.Inbound.TELE_INT_DIAL_REQ p25 = imCodeword.P25Packet as DALMEZA.TrunkingMultiBlock.Inbound.TELE_INT_DIAL_REQ;


                // Inserts the dial request row keyed by codeword time, site Uniq and source
                // subscriber Uniq. AutoAddSubscriber is called for the same source address here
                // and on the next two statements.
                ExecuteNonQuery(PacketProcessor.InsertTELE_INT_DIAL_REQ(imCodeword.Dt, site.Uniq, AutoAddSubscriber(wacnId, systemId, p25.SourceAddress).Uniq, p25));

                // Registers the source subscriber's key with the active interconnect private
                // calls.
                ActiveInterconnectPrivateCalls.ProcessTELE_INT_DIAL_REQ(AutoAddSubscriber(wacnId, systemId, p25.SourceAddress).Uniq);
                // Buffers the dial request with its time, site, subscriber and dialed digits in
                // the system's PTT buffered ISPs.
                Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.UpsertBufferedInterconnectPrivateIsp(
                    new BufferedInterconnectIsp(imCodeword.Dt, site, AutoAddSubscriber(wacnId, systemId, p25.SourceAddress), p25.Digits.Digits));

                return true;
            }
            //0x17 RADIO_MONITOR_ENHANCED_REQUEST
            //0x18 RADIO_MONITOR_ENHANCED_RESPONSE
            else if (imCodeword.P25Packet.OpCode == DALMEZA.TrunkingMultiBlock.Inbound.InboundTrunkingMultiBlockOpcode.RAD_MON_ENH_REQ)
            {
                // Source and target subscribers are auto-added for every radio monitor request. A
                // group is auto-added only when the request names a talkgroup.
                DALMEZA.TrunkingMultiBlock.Inbound.RAD_MON_ENH_REQ p25 = imCodeword.P25Packet as DALMEZA.TrunkingMultiBlock.Inbound.RAD_MON_ENH_REQ;

                P25Subscriber P25Source = AutoAddSubscriber(wacnId, systemId, p25.SourceAddress);
                P25Subscriber P25Target = AutoAddSubscriber(wacnId, systemId, p25.TargetAddress);

                if (p25.TgType == DALMEZA.TrunkingMultiBlock.Inbound.RAD_MON_ENH_REQ.TgTypes.Talkgroup)
                {
                    P25Group P25Group = AutoAddGroup(wacnId, systemId, p25.GroupId);

                    // The null-conditional Uniq lookups write a null key for a missing subscriber
                    // or group instead of throwing.
                    ExecuteNonQuery(PacketProcessor.InsertRAD_MON_ENH_REQ(
                        imCodeword.Dt, 
                        site.Uniq,
                        P25Source?.Uniq,
                        P25Target?.Uniq,
                        P25Group?.Uniq,
                        p25));
                }
                else
                {
                    // Non-talkgroup requests store a null group key.
                    ExecuteNonQuery(PacketProcessor.InsertRAD_MON_ENH_REQ(
                        imCodeword.Dt, 
                        site.Uniq, 
                        P25Source?.Uniq,
                        P25Target?.Uniq,
                        null,
                        p25));
                }
                return true;
            }
            // Opcodes other than these two return false, although the packet was already output
            // and sent to link recovery.
            return false;
        }
    }
}
