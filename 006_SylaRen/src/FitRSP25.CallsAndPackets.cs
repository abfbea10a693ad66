/*
 * Tracks the life of P25 calls, busies and the base station identification (BSI) call for a
 * FitRSP25 connection. A call is stored in currentCalls under its key, with its talkgroup mapped
 * to that key in currentCallGroups; busies live in CurrentBusies under BusyKey. Each call, busy
 * and BSI gets a new call index and a TACDETT timer: updates keep the timer running, and expiry or
 * a replacing call ends the entry and sends an End Of Call, End Of Busy or BSI end packet. Every
 * packet is built by CreatePacket and passed through SendPacket. SendPacket throttles repeated
 * filler packets, marks packets whose reported WACN, system, RFSS or site differ from the
 * configured ones, and queues them on MessageQ. Serial port handlers queue raw bytes on DataQ and
 * queue error text on MessageQ.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Linq;
using System.Text;
using Genesis;
using GenWatchHelper;
using GenWatchPacketClasses;
using GenWatchTools;
using GenWatchTools.P25;
using Genesis.Ras;
using static GenWatchHelper.AliasHelper.SystemResource;

namespace SylaRen
{
    partial class FitRSP25 : FitConnection
    {
        /// <summary>
        /// The Description attributes give the display text of each connection kind.
        /// </summary>
        internal enum ConnectionTypes
        {
            [Description("Serial")]
            Serial,
            [Description("Millennium")]
            Millennium
        }

        /// <summary>
        /// channelIdentifier indexes channels directly. ValidChannel is the check shown here for
        /// the 0–15 range and for a channel whose information has arrived.
        /// </summary>
        private void SetCallChannelType(int channelIdentifier, ref ICallObject aCall)
        {
                aCall.ChannelType = channels[channelIdentifier].channeltype;
        }
         
        /// <summary>
        /// Writes each flag as "1" or "0". A data service option carries its NSAPID and any other
        /// option carries its Priority, never both.
        /// </summary>
        private void SetServiceOptionFields(ServiceOption so, ref GenWatch3DataPacket r2packet)
        {
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Emergency", (so.Emergency) ? "1" : "0", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Coded", (so.Protected) ? "1" : "0", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Duplex", (so.Duplex) ? "1" : "0", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Mode", (so.Mode) ? "1" : "0", true);

            if (so.Data)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "NSAPID", so.NSAPID.ToString(), true);
            else
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Priority", so.Priority.ToString(), true);
        }

        /// <summary>
        /// Lists the members of a supergroup in brackets, for example members 100 and 200 give
        /// "[100][200]". An unknown supergroup gives an empty string.
        /// </summary>
        private string GetGroupList(int supergroup)
        {
            StringBuilder sb = new StringBuilder();

            if (this.SuperGroups.ContainsKey(supergroup))
            {
                for (int i = 0; i < this.SuperGroups[supergroup].Count; i++)
                {
                    sb.Append("[" + this.SuperGroups[supergroup][i].ToString() + "]");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// When a BSI call is open, its index, unit and service options are copied into tp and its
        /// timer is kept running, so the BSI does not expire while packets arrive. With no open
        /// BSI, tp is left unchanged and a blank CallObject comes back.
        /// </summary>
        public CallObject UpdateBSI(ref TrunkingPacket tp)
        {
            if (BSICall != null)
            {
                CallObject call = BSICall;
                
                    tp.CallIndex = call.CallIndex;
                    tp.SourceAddress = call.UnitId;
                    tp.ServiceOptions = call.ServiceOptions;

                    call.LastContact = tp.Timestamp;

                    call.CallActivityReceived = true;
                    call.TACDETTTimeOut_ContinueCall();

                    return call;
            }
            return new CallObject();
        }

        /// <summary>
        /// Runs when the BSI timer set up in BeginBSI fires. The lock and the null check make an
        /// expiry that arrives after EndBSI do nothing. The end packet takes its frequency from
        /// sender.
        /// </summary>
        public void BSI_OnTACDETTExpire(CallObject sender)
        {

            lock (BSICallLock)
            {
                if (BSICall != null)
                {
                    this.EndBSI(DateTime.Now, ref sender);
                }
            }
        }

        /// <summary>
        /// BSICall must already be assigned, because every step dereferences it. The call takes the
        /// next call index and starts its timer with TACDETT.
        /// </summary>
        private void BeginBSI()
        {
            this.IncrementCallIndex();
            BSICall.CallIndex = this.CallIndex;
            BSICall.CallActivityReceived = false;
            BSICall.OnTACDETTExpire += new CallObject.OnTACDETTExpireEvent(BSI_OnTACDETTExpire);
            BSICall.TACDETTTimeOut_Start(TACDETT);
        }

        private void EndBSI(DateTime timestamp, ref CallObject co)
        {
            // The end packet goes out before BSICall is cleared; once it is null, UpdateBSI and
            // further expiries find no open BSI.
            this.SendEOBSIPacket(timestamp, co);
            BSICall = null;
        }


        public void SendEOBSIPacket(DateTime timestamp, CallObject co)
        {
            GenWatch3DataPacket r2packet = this.CreatePacket(timestamp);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Packet Type", "Base Station Identification", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "End", "1", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Frequency", co.Frequency.ToString(), true);
            this.SendPacket(ref r2packet);
        }

        private void LogInfo(string message)
        {
            // Queues the text on MessageQ as a Message, the same queue that carries data packets
            // from SendPacket.
            MessageQ.Enqueue(FitHelper.CreateMessagePacket(message, MessagePacketType.Message));
        }

        private void LogError(string message)
        {
            // Same as LogInfo, but queued as an Error.
            MessageQ.Enqueue(FitHelper.CreateMessagePacket(message, MessagePacketType.Error));
        }

        

        
        /// <summary>
        /// Builds a 16-byte record: the first 12 bytes of dpo.buffer, each cast to byte, then the
        /// minute, second and millisecond of receipt. Only those time parts go in the record; the
        /// full receipt time is passed to rda.WriteRawData separately. A buffer shorter than 12
        /// elements throws, which is logged, and nothing is written.
        /// </summary>
        private void WriteRawData(DataPacketObject dpo)
        {
                byte[] databuff = new byte[16];
                try
                {
                    databuff[0] = (byte)dpo.buffer[0];
                    databuff[1] = (byte)dpo.buffer[1];
                    databuff[2] = (byte)dpo.buffer[2];
                    databuff[3] = (byte)dpo.buffer[3];
                    databuff[4] = (byte)dpo.buffer[4];
                    databuff[5] = (byte)dpo.buffer[5];
                    databuff[6] = (byte)dpo.buffer[6];
                    databuff[7] = (byte)dpo.buffer[7];
                    databuff[8] = (byte)dpo.buffer[8];
                    databuff[9] = (byte)dpo.buffer[9];
                    databuff[10] = (byte)dpo.buffer[10];
                    databuff[11] = (byte)dpo.buffer[11];
                    databuff[DATA_BLOCK_LENGTH] = Convert.ToByte(dpo.receivedDT.Minute);
                    databuff[13] = Convert.ToByte(dpo.receivedDT.Second);

                    // Millisecond is 0–999, so it fits a short. Its two bytes are stored in the
                    // machine's byte order, as BitConverter gives them.
                    byte[] msBuff = BitConverter.GetBytes((short)dpo.receivedDT.Millisecond);
                    databuff[14] = msBuff[0];
                    databuff[15] = msBuff[1];

                    rda.WriteRawData(databuff, dpo.receivedDT);
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }
        }

        private void SetPacketSettings(GenWatch3DataPacket apacket)
        {
            {
                // Uses the connection's configured IDs and fixed flag values. Any earlier setting
                // of the same name is overwritten.
                apacket.Decoder.SetSettingByName("System Type", "P25");
                apacket.Decoder.SetSettingByName("System ID", SystemID.ToString());
                apacket.Decoder.SetSettingByName("Site ID", SiteID.ToString());
                apacket.Decoder.SetSettingByName("Zone ID", RFSSID.ToString());
                apacket.Decoder.SetSettingByName("International", "0");
                apacket.Decoder.SetSettingByName("Reband", "0");
                apacket.Decoder.SetSettingByName("Shuffle", "0");
                apacket.Decoder.SetSettingByName("Fleet Map", "XXXXXXXX");
            }
        }

        /// <summary>
        /// Returns null only if the packet cannot be constructed. Each later group of settings has
        /// its own catch, so a failure in one is logged and the rest are still applied.
        /// </summary>
        public GenWatch3DataPacket CreatePacket(DateTime timestamp)
        {
            GenWatch3DataPacket apacket = null;
            try
            {
            apacket = new GenWatch3DataPacket();
            // This Increment is matched by apacket.Decrement in SendPacket when a throttled filler
            // packet is dropped.
            apacket.Increment();
            apacket.Namespace = "GW_RSP25";
            apacket.PacketType = "OSW";
            apacket.Source = "GW_RSP25";
            apacket.Version = "1.0.0.0";
            // Stored as an OLE Automation date, a double counting days. SetPacketDateTime below
            // reads the same value.
            apacket.TimeStamp = timestamp.ToOADate();
            apacket.Message = "No Message";
            // Every created packet takes the next sequence number, including packets that
            // SendPacket later drops.
            sequence++;
            apacket.Sequence = sequence;
            }
            catch (Exception ex) { LogError(ex.Message); return null; }

            try
            {
                apacket.FleetMap = "XXXXXXXX";

                // A reported system, RFSS or site, when present, takes the place of the configured
                // value in the packet header.
                if (!string.IsNullOrEmpty(ReportedSystem))
                    apacket.SystemID = fReportedSystemShort;
                else
                    apacket.SystemID = this.SystemID;

                if (!string.IsNullOrEmpty(ReportedRFSS))
                    apacket.ZoneID = Convert.ToUInt16(ReportedRFSS);
                else
                    apacket.ZoneID = Convert.ToUInt16(this.RFSSID);

                if (!string.IsNullOrEmpty(ReportedSite))
                    apacket.SiteID = Convert.ToInt32(ReportedSite);
                else
                    apacket.SiteID = Convert.ToInt32(this.SiteID);

                apacket.SystemType = (ushort)SystemTypes.P25;

                apacket.equipment = "P25";
            }
            catch (Exception ex) { LogError(ex.Message); }
            try
            {
                apacket.Decoder.SetSettingByName("System Type", "P25");
                // The System ID setting is written in hex, so 0x3A1 becomes "3A1"; Zone and Site
                // IDs are decimal. SendEOCPacket and SendEOBPacket parse the call's SystemId with
                // HexToInt to match this.
                apacket.Decoder.SetSettingByName("System ID", apacket.SystemID.ToString("X"));
                apacket.Decoder.SetSettingByName("Zone ID", apacket.ZoneID.ToString());
                apacket.Decoder.SetSettingByName("Site ID", apacket.SiteID.ToString());

                apacket.Decoder.SetSettingByName("DNA", "5");
                apacket.Decoder.SetSettingByName("Fleet Map", "XXXXXXXX");


                RawDataDecoder.SetField(apacket.Decoder.Fields, "Digital", "1", true);

                apacket.Decoder.SetSettingByName("Equipment", apacket.equipment);
            }
            catch (Exception ex) { LogError(ex.Message); }

            // When OBT is set, the packet carries the rx/tx spacing, base, offset and block-enable
            // values for all three sets, with each flag written as "1" or "0". Otherwise it
            // carries only Band.
            if (apacket.OBT)
            {
                try
                {
                    apacket.Decoder.SetSettingByName("rxSpacing1", apacket.rxspacing1.ToString());
                    apacket.Decoder.SetSettingByName("rxSpacing2", apacket.rxspacing2.ToString());
                    apacket.Decoder.SetSettingByName("rxSpacing3", apacket.rxspacing3.ToString());

                    apacket.Decoder.SetSettingByName("txSpacing1", apacket.txspacing1.ToString());
                    apacket.Decoder.SetSettingByName("txSpacing2", apacket.txspacing2.ToString());
                    apacket.Decoder.SetSettingByName("txSpacing3", apacket.txspacing3.ToString());

                    apacket.Decoder.SetSettingByName("rxBase1", apacket.rxbase1.ToString());
                    apacket.Decoder.SetSettingByName("rxBase2", apacket.rxbase2.ToString());
                    apacket.Decoder.SetSettingByName("rxBase3", apacket.rxbase3.ToString());

                    apacket.Decoder.SetSettingByName("txBase1", apacket.txbase1.ToString());
                    apacket.Decoder.SetSettingByName("txBase2", apacket.txbase2.ToString());
                    apacket.Decoder.SetSettingByName("txBase3", apacket.txbase3.ToString());

                    apacket.Decoder.SetSettingByName("rxOffset1", apacket.rxoffset1.ToString());
                    apacket.Decoder.SetSettingByName("rxOffset2", apacket.rxoffset2.ToString());
                    apacket.Decoder.SetSettingByName("rxOffset3", apacket.rxoffset3.ToString());

                    apacket.Decoder.SetSettingByName("txOffset1", apacket.txoffset1.ToString());
                    apacket.Decoder.SetSettingByName("txOffset2", apacket.txoffset2.ToString());
                    apacket.Decoder.SetSettingByName("txOffset3", apacket.txoffset3.ToString());

                    if (apacket.rxblockenable1)
                        apacket.Decoder.SetSettingByName("rxBlockEnable1", "1");
                    else
                        apacket.Decoder.SetSettingByName("rxBlockEnable1", "0");

                    if (apacket.rxblockenable2)
                        apacket.Decoder.SetSettingByName("rxBlockEnable2", "1");
                    else
                        apacket.Decoder.SetSettingByName("rxBlockEnable2", "0");

                    if (apacket.rxblockenable3)
                        apacket.Decoder.SetSettingByName("rxBlockEnable3", "1");
                    else
                        apacket.Decoder.SetSettingByName("rxBlockEnable3", "0");

                    if (apacket.txblockenable1)
                        apacket.Decoder.SetSettingByName("txBlockEnable1", "1");
                    else
                        apacket.Decoder.SetSettingByName("txBlockEnable1", "0");

                    if (apacket.txblockenable2)
                        apacket.Decoder.SetSettingByName("txBlockEnable2", "1");
                    else
                        apacket.Decoder.SetSettingByName("txBlockEnable2", "0");

                    if (apacket.txblockenable3)
                        apacket.Decoder.SetSettingByName("txBlockEnable3", "1");
                    else
                        apacket.Decoder.SetSettingByName("txBlockEnable3", "0");
                }
                catch (Exception ex) { LogError(ex.Message); }
            }
            else
            {
                try
                {

                    apacket.Decoder.SetSettingByName("Band", apacket.band);
                }
                catch (Exception ex) { LogError(ex.Message); }

            }
            try
            {
                apacket.Decoder.SetPacketDateTime(apacket.TimeStamp);
            }
            catch (Exception ex) { LogError(ex.Message); }
            return apacket;

        }

        /// <summary>
        /// Returns false for a repeated start of a call that has had no activity since it began:
        /// aCall then takes the existing call's index and start time, so both describe one call.
        /// Returns true when no call holds the key or the held call has already had activity.
        /// </summary>
        private bool FirstSOC(ref ICallObject aCall)
        {
                if (currentCalls.ContainsKey(aCall.Key))
                {
                    ICallObject call = currentCalls[aCall.Key];
                    if (call.CallActivityReceived == false)
                    {
                        aCall.CallIndex = call.CallIndex;
                        aCall.StartTime = call.StartTime;
                        return false;
                    }
                }
                return true;
        }

        /// <summary>
        /// The order matters. EndCalls first closes any call on the same key or talkgroup, which
        /// also keeps currentCalls.Add from throwing on a duplicate key. EndBusies then closes this
        /// call's busy with "Call Started", and only after that does the new call get its index and
        /// timer. An existing talkgroup entry is kept, not overwritten.
        /// </summary>
        private void BeginCall(DateTime timestamp, ref ICallObject aCall)
        {
            EndCalls(timestamp, ref aCall);

            EndBusies(timestamp, ref aCall);
            IncrementCallIndex();
            aCall.CallIndex = this.CallIndex;
            aCall.CallActivityReceived = false;
            aCall.OnTACDETTExpire += new CallObject.OnTACDETTExpireEvent(Call_OnTACDETTExpire);
            aCall.TACDETTTimeOut_Start(TACDETT);
            currentCalls.Add(aCall.Key, aCall);
            if (!currentCallGroups.Contains(aCall.GroupId.ToString()))
            {
                currentCallGroups.Add(aCall.GroupId.ToString(), aCall.Key);
            }
        }

        private ICallObject UpdateCall(int channelPosition, ref TrunkingPacket tp)
        {
            // Position 2 reads Channel2, and any other value reads Channel1. The key is frequency,
            // a dash and slot number, for example frequency 851012500 and slot s give
            // "851012500-s".
            ChannelBlock cb = (channelPosition == 2) ? tp.Channel2 : tp.Channel1;
            string key = tp.Frequency + "-" + channels[cb.ChannelIdentifier].GetSlotNumber(cb.ChannelNumber);

            // For a known call, the call's index, unit and service options are copied into tp and
            // its TACDETT timer keeps running. An unknown key returns a blank CallObject and
            // leaves tp unchanged.
            if (currentCalls.ContainsKey(key))
            {
                ICallObject call = currentCalls[key];

                tp.CallIndex = call.CallIndex;
                tp.SourceAddress = call.UnitId;
                tp.ServiceOptions = call.ServiceOptions;

                call.LastContact = tp.Timestamp;

                call.CallActivityReceived = true;
                call.TACDETTTimeOut_ContinueCall();

                return call;
            }
            return new CallObject();
        }

        /// <summary>
        /// Always takes entry 0 and relies on EndCall and EndBusy removing it, so each loop shrinks
        /// its collection until it is empty. Calls end before busies, each with the reason
        /// "Connection Terminated".
        /// </summary>
        private void EmptyCallQueue(DateTime timestamp)
        {
            while (currentCalls.Count > 0)
            {
                ICallObject call = currentCalls.Values[0];
                call.LastContact = DateTime.Now;
                this.EndCall(timestamp, ref call, "Connection Terminated");
            }

            while (this.CurrentBusies.Count > 0)
            {
                ICallObject call = this.CurrentBusies.Values[0];
                call.LastContact = DateTime.Now;
                this.EndBusy(timestamp, ref call, "Connection Terminated");
            }
        }

        private void EndCall(DateTime timestamp, ref ICallObject co, string reason)
        {
            // The EOC packet is sent before the call leaves both maps. The talkgroup entry is
            // removed by group ID, whatever key it holds.
            this.SendEOCPacket(timestamp, co, reason);

            this.currentCalls.Remove(co.Key);
            this.currentCallGroups.Remove(co.GroupId.ToString());
        }

        private void EndBusy(DateTime timestamp, ref ICallObject co, string reason)
        {
            this.SendEOBPacket(timestamp, co, reason);
            this.CurrentBusies.Remove(co.BusyKey);
        }

        /// <summary>
        /// Closes at most two calls: the one on the same key and the one that holds the same
        /// talkgroup. If a single call matches both, the first EndCall removes it from currentCalls
        /// and from the group map, so the second test fails and only one EOC packet is sent.
        /// </summary>
        public void EndCalls(DateTime timestamp, ref ICallObject aCall)
        {

            // End calls on the same frequency
            if (currentCalls.ContainsKey(aCall.Key))
            {
                ICallObject call = currentCalls[aCall.Key];
                this.EndCall(timestamp, ref call, "Same Frequency, Different Call");
            }

            // Terminate calls on the same talkgroup
            if (currentCallGroups.Contains(aCall.GroupId.ToString()))
            {
                if (currentCalls.ContainsKey((string)currentCallGroups[aCall.GroupId.ToString()]))
                {
                    ICallObject call = currentCalls[(string)currentCallGroups[aCall.GroupId.ToString()]];
                    this.EndCall(timestamp, ref call, "Same Group Different Call");

                }
            }
        }

        /// <summary>
        /// Returns true for a new busy, which is stored with its own index and a TACDETTBusy timer.
        /// Returns false for a repeat: the stored busy takes the new last-contact time and keeps
        /// its timer running, and aCall gets the stored index and start time, so every packet of
        /// one busy shares one call index.
        /// </summary>
        public bool BusyPacket(ref ICallObject aCall)
        {
            if (CurrentBusies.ContainsKey(aCall.BusyKey) == false)
            {
                IncrementCallIndex();
                aCall.CallIndex = this.CallIndex;
                aCall.OnTACDETTExpire += new CallObject.OnTACDETTExpireEvent(Busy_OnTACDETTExpire);
                aCall.TACDETTTimeOut_Start(TACDETTBusy);
                CurrentBusies.Add(aCall.BusyKey, aCall);
                return true;
            }

            ICallObject call = CurrentBusies[aCall.BusyKey];
            call.CallActivityReceived = true;
            call.LastContact = aCall.LastContact;
            call.TACDETTTimeOut_ContinueCall();

            aCall.CallIndex = call.CallIndex;
            aCall.StartTime = call.StartTime;

            return false;
        }

        /// <summary>
        /// Closes the busy that a new call replaces with the reason "Call Started". Its last
        /// contact is set to the call's start time.
        /// </summary>
        public void EndBusies(DateTime timestamp, ref ICallObject co)
        {
            if (this.CurrentBusies.ContainsKey(co.BusyKey))
            {
                ICallObject call = this.CurrentBusies[co.BusyKey];
                call.LastContact = co.StartTime;
                this.SendEOBPacket(timestamp, call, "Call Started");
                this.CurrentBusies.Remove(co.BusyKey);
            }
        }

        /// <summary>
        /// Handler attached in BeginCall. Locking currentCalls and checking the key means a call
        /// already ended elsewhere sends no second EOC. With TACDETT 1500 the reason reads "TACDETT
        /// Timeout [1500 milliseconds]".
        /// </summary>
        public void Call_OnTACDETTExpire(ICallObject sender)
        {

            lock (currentCalls)
            {
                if (currentCalls.ContainsKey(sender.Key))
                {
                    this.EndCall(DateTime.Now, ref sender, "TACDETT Timeout [" + this.TACDETT.ToString() + " milliseconds]");
                }
            }

        }

        /// <summary>
        /// Handler attached in BusyPacket. It works like Call_OnTACDETTExpire, with TACDETTBusy in
        /// the reason and removal from CurrentBusies.
        /// </summary>
        public void Busy_OnTACDETTExpire(ICallObject sender)
        {
            lock (CurrentBusies)
            {
                if (this.CurrentBusies.ContainsKey(sender.BusyKey))
                {
                    SendEOBPacket(DateTime.Now, sender, "TACDETT Timeout [" + this.TACDETTBusy.ToString() + " milliseconds]");
                    CurrentBusies.Remove(sender.BusyKey);
                }
            }
        }


        /// <summary>
        /// Replaces the system, zone and site that CreatePacket set with the call's own values, in
        /// both the header and the decoder settings. At most one of Group, Interconnect and Private
        /// is marked, checked in that order. The duration runs from StartTime to LastContact.
        /// </summary>
        public void SendEOCPacket(DateTime timestamp, ICallObject acall, string reason)
        {
            GenWatch3DataPacket r2packet = this.CreatePacket(timestamp);

            r2packet.SystemID = Convert.ToUInt16(FitHelper.HexToInt(acall.SystemId));
            r2packet.ZoneID = Convert.ToUInt16(acall.RFSS);
            r2packet.SiteID = Convert.ToInt32(acall.Site);

            r2packet.Decoder.SetSettingByName("System ID", r2packet.SystemID.ToString("X"));
            r2packet.Decoder.SetSettingByName("Zone ID", r2packet.ZoneID.ToString());
            r2packet.Decoder.SetSettingByName("Site ID", r2packet.SiteID.ToString());

            // Stops the call's TACDETT timer.
            acall.TACDETTTimeOut_Release();

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Packet Type", "End Of Call", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Original Packet Type", "Channel Assignment", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Call Index", acall.CallIndex.ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "ID", acall.UnitId.ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Frequency", ((int)acall.Frequency).ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Reason", reason, true);

            if (acall.Multislot)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Slot Number", acall.SlotNumber.ToString(), true);

            if (acall.Group == 1)
            {
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Group", "1", true);
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Talkgroup", acall.GroupId.ToString(), true);
            }
            else if (acall.Interconnect == 1)
            {
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Interconnect", "1", true);
            }
            else if (acall.Private == 1)
            {
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Private", "1", true);
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Target ID", acall.TargetID.ToString(), true);
            }

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Start Of Call Timestamp", acall.StartTime.ToOADate().ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "End Of Call Timestamp", acall.LastContact.ToOADate().ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Digital", "1", true);

            GenWatch3DataPacket.AddElapsedTime(acall.StartTime, acall.LastContact, r2packet);
            this.SetServiceOptionFields(acall.ServiceOptions, ref  r2packet);

            this.SendPacket(ref r2packet);
        }

        /// <summary>
        /// The timer is released first. The end-of-busy time is the timestamp argument, not
        /// LastContact. A busy that is neither group nor interconnect is marked Private, and
        /// Talkgroup and Target ID appear only when they are nonzero.
        /// </summary>
        public void SendEOBPacket(DateTime timestamp, ICallObject co, string reason)
        {
            co.TACDETTTimeOut_Release();
            GenWatch3DataPacket r2packet = this.CreatePacket(timestamp);

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Packet Type", "End Of Busy", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "End Of Busy Reason", reason, true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Original Packet Type", "Busy", true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Busy", "1", true);

            r2packet.SystemID = Convert.ToUInt16(FitHelper.HexToInt(co.SystemId.ToString()));
            r2packet.ZoneID = Convert.ToUInt16(co.RFSS.ToString());
            r2packet.SiteID = Convert.ToInt32(co.Site.ToString());

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Call Index", co.CallIndex.ToString(), true);

            if (co.GroupId > 0)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Talkgroup", co.GroupId.ToString(), true);

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "ID", co.UnitId.ToString(), true);

            if (co.TargetID != 0)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Target ID", co.TargetID.ToString(), true);

            RawDataDecoder.SetField(r2packet.Decoder.Fields, "Start Of Busy Timestamp", co.StartTime.ToOADate().ToString(), true);
            RawDataDecoder.SetField(r2packet.Decoder.Fields, "End Of Busy Timestamp", timestamp.ToOADate().ToString(), true);

            if (co.Group == 1)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Group", "1", true);
            else if (co.Interconnect == 1)
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Interconnect", "1", true);
            else
                RawDataDecoder.SetField(r2packet.Decoder.Fields, "Private", "1", true);

            GenWatch3DataPacket.AddElapsedTime(co.StartTime, timestamp, r2packet);

            this.SendPacket(ref r2packet);
        }
        
        /// <summary>
        /// Returns true when the packet should be dropped. Each trimmed type may pass once per 5
        /// seconds from its last accepted time: accepted at 10:00:00, dropped at 10:00:03 (3 &lt;
        /// 5), accepted again and restamped at 10:00:06. Dropped packets do not move the stamp.
        /// </summary>
        private bool SendFillerPacket(string packetType)
        {
            packetType = packetType.Trim();
            if (this.PacketThrottle.Contains(packetType))
            {
                if (SystemTime.Now.Subtract((DateTime)this.PacketThrottle[packetType]).TotalSeconds < 5)
                {
                    return true;
                }
                else
                {
                    this.PacketThrottle.Remove(packetType);
                    this.PacketThrottle.Add(packetType, SystemTime.Now);
                    return false;
                }
            }
            else
            {
                this.PacketThrottle.Add(packetType, SystemTime.Now);
                return false;
            }
        }

        /// <summary>
        /// Formats row dim of the array as uppercase hex pairs separated by spaces, for example
        /// 0x0A and 0xFF give "0A FF". GetUpperBound(1) is the last column index, hence &lt;=.
        /// </summary>
        private static string GetDimesionString(Genesis.Components.TwoDimByteArray data, int dim)
        {
            StringBuilder sb = new StringBuilder();
            int end = data.GetUpperBound(1);

            for (int i = 0; i <= end; i++)
            {
                sb.Append(data[dim, i].ToString("X2") + " ");
            }

            return sb.ToString().Trim();
        }

        public void SendPacket(ref GenWatch3DataPacket apacket)
        {
            string packetType;
            bool fillerPacket;
            bool corruptPacket;
            string doublePacket;
            string zoneID;

            // Missing fields default to "0" for Filler Packet and Corrupt, and to a space for
            // Double Packet.
            packetType = FitHelper.GetArrayValue("Packet Type", apacket.Decoder.Fields);
            fillerPacket = FitHelper.GetArrayValue("Filler Packet", apacket.Decoder.Fields, "0") == "1";
            corruptPacket = FitHelper.GetArrayValue("Corrupt", apacket.Decoder.Fields, "0") == "1";
            doublePacket = FitHelper.GetArrayValue("Double Packet", apacket.Decoder.Fields, " ");

            // Only the packet's field becomes "Unknown"; the local packetType stays empty for the
            // throttle key.
            if (string.IsNullOrEmpty(packetType))
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Unknown", true);

            if (this.DisableFillerPacketThrottle == false)
            {
                if (fillerPacket)
                {
                    // The throttle key is the type, a space and the Double Packet value. For type
                    // P with no Double Packet field this is "P  ", which SendFillerPacket trims to
                    // "P".
                    if (SendFillerPacket(packetType + " " + doublePacket))
                    {
                        apacket.Decrement();
                        return;
                    }
                }
            }


            // Checks run only on packets not already marked corrupt. Each mismatch sets Corrupt to
            // "1" and writes Reason, so a later mismatch replaces an earlier reason.
            if (corruptPacket == false)
            {
                if (!String.IsNullOrEmpty(ReportedWACN))
                {
                    if (this.fWACNIDInt != fReportedWACNInt)
                    {
                        corruptPacket = true;
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Wrong WACN", true);
                    } 
                }

                if (!String.IsNullOrEmpty(ReportedSystem))
                {
                    if (this.SystemID != fReportedSystemShort)
                    {
                        corruptPacket = true;
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Wrong System", true);
                    }
                }

                // A missing Zone ID setting is compared as "-1".
                zoneID = FitHelper.GetArrayValue("Zone ID", apacket.Decoder.Settings, "-1");

                if (FitHelper.StringCompare(RFSSID, zoneID) == false)
                {
                    corruptPacket = true;
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Wrong RFSS", true);
                }

                if (!string.IsNullOrEmpty(ReportedRFSS))
                {
                    if (GWCommon.StringCompare(RFSSID, ReportedRFSS) == false)
                    {

                        corruptPacket = true;
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Wrong RFSS", true);
                    }
                }

                if (!string.IsNullOrEmpty(ReportedSite))
                {
                    if (GWCommon.StringCompare(SiteID, ReportedSite) == false)
                    {

                        corruption = true;
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Wrong Site", true);
                    }
                }
            }

                // The packet is queued as Data whether or not it is marked corrupt; the Corrupt
                // and Reason fields carry the result of the checks.
                MessagePacket mp = new MessagePacket();
                mp.MessagePacketType = MessagePacketType.Data;
                mp.apacket = apacket;
                MessageQ.Enqueue(mp);

        }

        /// <summary>
        /// Integer division maps every slot of one physical channel to the same frequency. With
        /// base 851006250, spacing 100, 2 slots and channel number 5: 5 / 2 = 2, and 2 * 12500 =
        /// 25000, giving 851031250 in the units of baseFrequency.
        /// </summary>
        private int GetFrequency(int chIden, int chNumber)
        {
            return
                channels[chIden].baseFrequency +
                ((chNumber / channels[chIden].GetSlots()) *
                 (channels[chIden].channelSpacing * 125));

        }

     

        /// <summary>
        /// Once corruption is set, every later call returns false without touching the packet; this
        /// method never clears the flag. An identifier outside 0–15, or a channel whose source is
        /// still "None", marks the packet and sets the flag.
        /// </summary>
        private bool ValidChannel(int channelID, ref GenWatch3DataPacket apacket)
        {
            if (corruption == false)
            {
                if ((channelID >= 0) && (channelID < 16))
                {
                    if (FitHelper.StringCompare(channels[channelID].source, "None") == false) {
                        return true;
                    } else {
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Channel Information Not Received", true);
                        corruption = true;
                        return false;
                    }
                }
                else
                {
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Corrupt", "1", true);
                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Reason", "Invalid Channel Identifier", true);
                    corruption = true;
                    return false;
                }
            }

            return false;
        }

        [ExcludeFromCodeCoverage]
        public string GetNeXTLDeviceName()
        {
            // Returns the first device whose name contains the XTL model text, or an empty string
            // if none matches.
            DeviceInfo[] devices = DeviceInfo.GetDevices();

            foreach (DeviceInfo device in devices)
            {
                if (device.DeviceName.Contains("Motorola XTL Series Mobile Radio"))
                    return device.DeviceName;

            }

            return string.Empty;
        }
        #region Comport handlers
        private void Comport_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            string message = "";

            // A SerialError value not matched here leaves the message empty, and the empty message
            // is still queued.
            switch (e.EventType)
            {
                case System.IO.Ports.SerialError.Frame:
                    message = "The hardware detected a framing error.";
                    break;
                case System.IO.Ports.SerialError.Overrun:
                    message = "A character buffer overflow has occurred.  The next character is lost.";
                    break;
                case System.IO.Ports.SerialError.RXOver:
                    message = "An input buffer overflow has occurred.  There is either no room in the input buffer,  or a character was received after the EOF character.";
                    break;
                case System.IO.Ports.SerialError.RXParity:
                    message = "The hardware detected a parity error.";
                    break;
                case System.IO.Ports.SerialError.TXFull:
                    message = "The application tried to transmit a character, but the output buffer was full.";
                    break;
            }

            MessageQ.Enqueue(FitHelper.CreateMessagePacket(message, MessagePacketType.Error));
        }

        private void Comport_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads the byte count reported at the moment of the event and queues that chunk as it
            // came; this handler applies no framing.
            int bytesAvailable = Comport.BytesToRead;

            byte[] buffer = new byte[bytesAvailable];

            Comport.Read(buffer, 0, bytesAvailable);

            DataQ.Enqueue(buffer);
        }
        #endregion Comport handlers
    }

    /// <summary>
    /// Holds the state of one Millennium XTL dial-up: the RAS entry and device, the open
    /// RasConnection, the owning FitRSP25, a timeout and whether it has dialed.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class XTLConnection
    {
        public int connectionTimeout;
        public bool dialed;

        public RasEntry entry;
        public DeviceInfo device;
        public RasConnection rConn;
        internal FitRSP25 rComm;
    }
}
