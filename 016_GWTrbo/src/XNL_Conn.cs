/*
 * Connects to a set of radio control-station devices and turns their XCMP broadcasts into
 * GenWatch3DataPacket records for call starts and ends, emergencies, remote radio commands,
 * over-the-air data sessions and all-trunks-busy periods. Start launches WorkerThread. That thread
 * creates one XNLDevice per enabled SlotInfo setting, keyed by IP address in Devices. It then
 * alternates between draining PacketsReceivedQueue into OnXCMPMessageProcess and pushing queued
 * ISW commands to every device. Call state is shared through the inherited CurrentCallIndex
 * counter, each device's start stamp, call index and SlotOccupied flag, and CurrentCalls, whose
 * per-call timers close calls that never report an end. Stop only completes once the worker thread
 * has stopped its devices and emptied Devices.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using GenWatchHelper;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

using System.Data.SqlClient;

using GenWatchTools;
using Genesis;
using Genesis.Helper_Classes;
using Genesis.Collections;
using GenWatchPacketClasses;
using GenEnumerationLib;

namespace GW_Trbo
{
    public class XNL_Conn : GW_Trbo.TrboConnection
    {
        enum XNL_EVENT
        {
            XNL_CONNECTION_SUCCESS = 0,
            XNL_CONNECTION_FAILURE = 1,
            XNL_RCV_XCMP_MSG = 2,
            XNL_SENT_XCMP_MSG = 3
        }

        public bool bValidConnectionString;
        /// <summary>
        /// Backing value for WACNID. It is held as an integer and only turned into hex text when
        /// the property is read.
        /// </summary>
        private int fWACNIDInt;
        private UInt16 fSystemIDShort;
        /// <summary>
        /// The getter formats through GWCommon.IntToHex. The setter turns a null or empty string
        /// into 0; any other text is parsed by GWCommon.HexToInt, so the value round-trips as hex
        /// rather than decimal.
        /// </summary>
        public String WACNID
        {
            get
            {
                return GWCommon.IntToHex(this.fWACNIDInt);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.fWACNIDInt = 0;
                    return;
                }
                this.fWACNIDInt = GWCommon.HexToInt(value);
            }
        }
        /// <summary>
        /// Works like WACNID, but the parsed integer goes through Convert.ToUInt16, which throws
        /// OverflowException when the hex text parses to a negative number or to anything above
        /// 65535.
        /// </summary>
        public String SystemID
        {
            get
            {
                return GWCommon.IntToHex(this.fSystemIDShort);
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.fSystemIDShort = 0;
                    return;
                }
                this.fSystemIDShort = Convert.ToUInt16(GWCommon.HexToInt(value));
            }
        }




        /// <summary>
        /// Keyed by each device's IPAddress as reported after construction in WorkerThread. Most
        /// handlers index it directly with the packet's IP address, so a packet from an address
        /// that is not a key throws KeyNotFoundException. Stop relies on this list becoming empty
        /// as the signal that the worker thread has finished shutting devices down.
        /// </summary>
        public SortedList<String, XNLDevice> Devices = new SortedList<string, XNLDevice>();

        /// <summary>
        /// The single background thread created by Start; every receive and send pass runs on it.
        /// </summary>
        private Thread WorkThread;
        /// <summary>
        /// Start of the current all-trunks-busy period. SendBusyEnd reads it back as the start
        /// stamp and as the base for the elapsed time.
        /// </summary>
        private DateTime StartofATB = DateTime.Now;
        /// <summary>
        /// Handed by reference to every XNLDevice at creation; WorkerThread dequeues XNLDataPacket
        /// objects from it.
        /// </summary>
        private ThreadQueue PacketsReceivedQueue;
        /// <summary>
        /// Filled only by SendISWPacket after validation and drained by WorkerThread, which hands
        /// each command to every device.
        /// </summary>
        private ThreadQueue PacketsToSendQueue;
        /// <summary>
        /// Lets CheckStateOfATB emit busy records only on transitions, so repeated checks while all
        /// slots stay occupied send one start, not many.
        /// </summary>
        private Boolean AllTrunksBusy;
        /// <summary>
        /// The call index taken when a busy period starts. SendBusyEnd reuses it so that the start
        /// and end records share one index, and uses it to find the busy timer object in
        /// CurrentCalls.
        /// </summary>
        private long BusyCallIndex;
        /// <summary>
        /// Open calls and busy periods keyed by call index. Each RFCallObject owns a running timer
        /// whose timeout ends the call. Entries are removed and disposed by CreateEndOfCall or
        /// SendBusyEnd.
        /// </summary>
        public SortedList<long, RFCallObject> CurrentCalls = new SortedList<long, RFCallObject>();

        /// <summary>
        /// The shared outbound queue is given to the base class and also kept as GenericPacketsOut.
        /// Slot notifications are posted there, and it is passed to each device. Both internal
        /// queues exist before Start, so SendISWPacket can enqueue even before the worker thread
        /// runs.
        /// </summary>
        public XNL_Conn(ref Genesis.Collections.ThreadQueue aQueue)
            :
            base(ref aQueue, TrboConnection.Sources.RfControlStation)
        {

            PacketsReceivedQueue = new ThreadQueue();
            PacketsToSendQueue = new ThreadQueue();
            GenericPacketsOut = aQueue;

        }



        /// <summary>
        /// Builds and sends an End Of Call record marked Emergency for whatever call the device
        /// last started. The device's StartOfCallTimeStamp supplies both the start stamp and the
        /// base of the elapsed time. It does not touch CurrentCalls, isInEmergency or SlotOccupied;
        /// callers that need those changed do it themselves, as the emergency-end branch of
        /// OnXCMPMessageProcess does.
        /// </summary>
        private void EndEmergencyCall(XNLDevice d)
        {
            GenWatch3DataPacket gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
            gw3packet.Decoder.SetSettingByName("Channel Position", d.ChannelNumber.ToString());
            gw3packet.Decoder.SetSettingByName("XNL Device IP Address", d.IPAddress);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "End Of Call", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Original Packet Type", "Channel Assignment", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Reason", "XNL End of Call", true);
            // Both timestamps are OLE Automation dates written as doubles, in days. For example, a
            // start of 45000.5 and an end of 45000.75 are six hours apart.
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Start Of Call Timestamp", d.StartOfCallTimeStamp.ToOADate().ToString(), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "End Of Call Timestamp", gw3packet.TimeStamp.ToString(), true);

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", "1", true);
            GenWatch3DataPacket.AddElapsedTime(d.StartOfCallTimeStamp, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
            SendPacket(gw3packet);
        }
        /// <summary>
        /// Only validates and queues the command; transmission happens later on WorkerThread. The
        /// type is read from Packet Type, or from the Extended Function field when Packet Type is
        /// Extended Function. Only the five listed types are accepted. For example, Packet Type
        /// Extended Function with Extended Function Selective Inhibit is queued, while an Extended
        /// Function whose inner type is anything else returns false with INVALID_ISW.
        /// </summary>
        public override Boolean SendISWPacket(ISWPacketQueueObject iswpkt, ref ISWPacketQueueObject.Statuses commandStatus)
        {
            bool bValid = false;
            String Type = GWCommon.GetArrayString("Packet Type", iswpkt.Packet.Decoder.Fields);
            if (GWCommon.StringCompare(Type, "Extended Function"))
            {
                Type = GWCommon.GetArrayString("Extended Function", iswpkt.Packet.Decoder.Fields);
            }

            if (GWCommon.StringCompare(Type, "Request Radio Affiliation") || GWCommon.StringCompare(Type, "Selective Inhibit") || GWCommon.StringCompare(Type, "Cancel Selective Inhibit") ||
                GWCommon.StringCompare(Type, "Frequency Command RM/RT") || GWCommon.StringCompare(Type, "Call Alert"))
            {
                bValid = true;
            }


            if (!bValid)
            {
                commandStatus = ISWPacketQueueObject.Statuses.INVALID_ISW;
                return false;
            }


            // Enqueueing is all the acceptance means. ENQUEUED does not report whether any device
            // later sent the command.
            PacketsToSendQueue.Enqueue(iswpkt);
            commandStatus = ISWPacketQueueObject.Statuses.ENQUEUED;

            return true;

        }


        /// <summary>
        /// Started must be true before the thread starts, because WorkerThread loops only while
        /// Started holds. Setting it after WorkThread.Start could let the thread see false and go
        /// straight to shutdown.
        /// </summary>
        public override void Start()
        {
            base.Start();
            Started = true;
            WorkThread = new Thread(new ThreadStart(WorkerThread));
            WorkThread.Start();



        }
        /// <summary>
        /// Clearing Started makes WorkerThread leave its loop, stop each device and clear Devices.
        /// This method then polls every 25 ms until Devices is empty, so it blocks the caller until
        /// that cleanup has run. If no device was ever added, it returns at once.
        /// </summary>
        public override void Stop()
        {
            base.Stop();

            currentIcon = 0;
            Enabled = false;
            Started = false;
            while (Devices.Count > 0)
            {
                Thread.Sleep(25);
            }
            // Set only after the devices are gone, so no further slot change can raise LinkUp
            // again from this connection.
            LinkUp = false;
        }



        /// <summary>
        /// Opens an all-trunks-busy period. It records the start time, sends a Busy record with
        /// zero elapsed time, and takes the next call index into BusyCallIndex. It then registers a
        /// timer object in CurrentCalls whose timeout calls SendBusyEnd. A busy period therefore
        /// ends either when CheckStateOfATB sees a free slot or when that timer fires, whichever
        /// comes first.
        /// </summary>
        public void SendBusyStart()
        {

            StartofATB = DateTime.Now;
            AllTrunksBusy = true;
            GenWatch3DataPacket gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "First Start Of Call", "1", true);
            gw3packet.ThrottleExempt = true;
            if (gw3packet == null)
            {
                return;
            }

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Busy", true);
            // Start and end are both the current time, so the busy record's elapsed time is zero.
            GenWatch3DataPacket.AddElapsedTime(DateTime.Now,DateTime.Now, gw3packet);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Busy Reason", "All Trunks Busy", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Busy", "1", true);

            // Busy periods draw from the same counter as calls. For example, if the last call took
            // index 41, this busy period takes 42 and the next call gets 43.
            CurrentCallIndex++;
            BusyCallIndex = CurrentCallIndex;
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Index", CurrentCallIndex.ToString(), true);
            SendPacket(gw3packet);
            RFCallObject busyco = null;
            // If constructing, wiring or adding the object throws, for example a duplicate key in
            // CurrentCalls, the finally block disposes it. Once Add succeeds the local is nulled,
            // so ownership passes to CurrentCalls and nothing is disposed here.
            try
            {
                busyco = new RFCallObject(CurrentCallIndex, DateTime.Now);
                busyco.OnCallTimeout += new RFCallObject.CallTimeoutEventHandler(busy_OnCallTimeout);
                busyco.CallTimer.Start();
                CurrentCalls.Add(this.CurrentCallIndex, busyco);
                busyco = null;
            }
            finally
            {
                if (busyco != null)
                {
                    busyco.Dispose();
                }
            }
        }
        /// <summary>
        /// Closes the busy period. It clears AllTrunksBusy and sends End Of Busy with StartofATB as
        /// the start stamp and elapsed time, under the same BusyCallIndex as the start record. It
        /// then drops the busy timer object if it is still tracked. Because the flag is cleared
        /// even when this runs from the timer, a later CheckStateOfATB that still finds every slot
        /// occupied opens a new busy period with a new index.
        /// </summary>
        public void SendBusyEnd()
        {
            this.AllTrunksBusy = false;
            GenWatch3DataPacket gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
            gw3packet.TimeStamp = DateTime.Now.ToOADate();
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "End Of Busy", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Start Of Busy Timestamp", StartofATB.ToOADate().ToString(), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "End Of Busy Timestamp", gw3packet.TimeStamp.ToString(), true);

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Busy Reason", "All Trunks Busy", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Busy", "1", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Index", BusyCallIndex.ToString(), true);

            GenWatch3DataPacket.AddElapsedTime(StartofATB, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
            SendPacket(gw3packet);
            // The entry may already be gone if this is a repeat call, so the lookup is guarded
            // instead of indexing blindly.
            if (CurrentCalls.ContainsKey(BusyCallIndex))
            {
                RFCallObject busyco = CurrentCalls[BusyCallIndex];
                CurrentCalls.Remove(BusyCallIndex);
                busyco.Dispose();
            }
        }
        /// <summary>
        /// Timer callback for the busy object. It ends the busy period whatever the current slot
        /// states are.
        /// </summary>
        void busy_OnCallTimeout(RFCallObject busy)
        {
            SendBusyEnd();
        }
        /// <summary>
        /// Derives the busy state from all devices. It gathers the addresses of devices whose
        /// SlotOccupied is false. If there are none, busy starts unless it is already on; if there
        /// is at least one, busy ends if it is on. For example, with two devices both occupied a
        /// Busy record is sent, and the first device to free its slot triggers End Of Busy. An
        /// empty Devices list also yields no free slot, which counts as busy.
        /// </summary>
        public void CheckStateOfATB()
        {
            var ones = from o in Devices.Values
                       where o.SlotOccupied == false
                       select o.IPAddress;

            List<String> joined = ones.ToList();
            if (joined.Count == 0)
            {
                if (!AllTrunksBusy)
                {
                    SendBusyStart();
                }
            }
            else
            {
                if (AllTrunksBusy)
                {
                    SendBusyEnd();
                }
            }
        }
        /// <summary>
        /// Main decoder for one received XCMP message. It returns at once on a null buffer.
        /// Otherwise it stores byte 11 as the device's TxXCMPCount, reads a two-byte opcode
        /// starting at offset 14, and creates a record stamped now, then branches on the opcode.
        /// Each branch fills and sends its own records and may update per-device call state and
        /// SlotOccupied. The message's IP address must be a key in Devices, or the indexing throws.
        /// </summary>
        private void OnXCMPMessageProcess(XNLDataPacket packet)
        {
            XCMP.Opcodes opcodeX = default(XCMP.Opcodes);
            if (packet.Buffer == null)
            {
                return;
            }
            ByteReader msg = new ByteReader(packet.Buffer);
            msg.SetPlace(14);
            Devices[packet.IPAddress].TxXCMPCount = packet.Buffer[11];
            StringBuilder sb = new StringBuilder();
            foreach (byte b in packet.Buffer)
            {
                sb.Append(b.ToString("x2") + " ");
            }
            byte[] WordFinder = msg.GetNextBytes(2, true);
            // BitConverter.ToUInt16 combines the two bytes in the platform's byte order. The flag
            // passed to GetNextBytes above decides the order the reader returns them in.
            opcodeX = (XCMP.Opcodes)BitConverter.ToUInt16(WordFinder, 0);
            DateTime sentDT = DateTime.Now;
            GenWatch3DataPacket gw3packet = CreatePacket(sentDT.ToOADate(), "RF Control Station");
            // When over-the-air logging is on, only the three data-session opcodes get through.
            // Call-control, emergency and remote-radio broadcasts are then dropped silently,
            // because the same events are decoded from the data session instead.
            if ((OTALoggingEnabled) && ((opcodeX != XCMP.Opcodes.XCMP_DATA_SESSION_BRDCST) && (opcodeX != XCMP.Opcodes.XCMP_DATA_SESSION_REPLY) && (opcodeX != XCMP.Opcodes.XCMP_DATA_SESSION_REQ)))
            {
                return;
            }
            switch (opcodeX)
            {
                case XCMP.Opcodes.XCMP_CALL_CTRL_BRDCST:
                    #region XCMP_CALL_CTRL_BRDCST
                    // This check runs before the new state is applied, so any emergency closing
                    // record goes out ahead of this broadcast's record. It does not reset
                    // isInEmergency or SlotOccupied.
                    if (Devices[packet.IPAddress].EmergencyTimeout.TimerState == Genesis.Components.SyncTimer.SyncTimerState.Stopped)
                    {
                        // We don't get a end of call due to the emergency timing out
                        EndEmergencyCall(Devices[packet.IPAddress]);
                    }
                    #region Build Packet
                    gw3packet.Decoder.SetSettingByName("Channel Position", packet.ChannelNumber.ToString());
                    gw3packet.Decoder.SetSettingByName("XNL Device IP Address", packet.IPAddress);
                    XCMP.xcmp_call_ctrl_broadcast_t broadcast = new XCMP.xcmp_call_ctrl_broadcast_t(packet.Buffer);


                    // The remote address bytes are padded with zeros up to a multiple of four, and
                    // BitConverter.ToInt32 then reads the first four bytes in platform byte order.
                    // For example, three address bytes gain one zero, and five bytes gain three
                    // zeros, of which only the first four bytes count. An empty address leaves the
                    // ID at 0 and writes no ID field.
                    ByteSetter bid = new ByteSetter();
                    bid.AddByteArray(broadcast.rmt_addr.rmt_addr);
                    Int32 ID1Value = 0;

                    if (bid.Length > 0)
                    {
                        while ((bid.Length % 4) != 0)
                        {
                            bid.AddByte(0);
                        }
                        ByteReader bir = new ByteReader(bid.ToArray());
                        ID1Value = BitConverter.ToInt32(bir.GetRemainingBytes(false), 0);
                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", ID1Value.ToString(), true);
                    }

                    // CallDecoded and CallInitiated open a new call. They advance the shared
                    // counter, stamp the device's start time with now, and store the index on the
                    // device. The other states reuse that stored start time and index. NoAck and
                    // CallInHangtime return before anything is sent, so occupancy and the busy
                    // check are left unchanged.
                    switch (broadcast.call_state)
                    {
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecoded:
                            CurrentCallIndex++;
                            Devices[packet.IPAddress].StartOfCallTimeStamp = System.DateTime.Now;
                            Devices[packet.IPAddress].CurrentCallIndex = CurrentCallIndex;
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "First Start Of Call", "1", true);
                            gw3packet.ThrottleExempt = true;

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                            // A first record has the same start and end, so its elapsed time is
                            // zero.
                            GenWatch3DataPacket.AddElapsedTime(DateTime.FromOADate(gw3packet.TimeStamp), DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallInProgress:
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "1", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "1", true);
                            GenWatch3DataPacket.AddElapsedTime(Devices[packet.IPAddress].StartOfCallTimeStamp, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallEnded:
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "End Of Call", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Original Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Reason", "XNL End of Call", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Start Of Call Timestamp", Devices[packet.IPAddress].StartOfCallTimeStamp.ToOADate().ToString(), true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "End Of Call Timestamp", gw3packet.TimeStamp.ToString(), true);
                            GenWatch3DataPacket.AddElapsedTime(Devices[packet.IPAddress].StartOfCallTimeStamp, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
                            break;
                        // Unlike CallDecoded, this opening state adds no elapsed time and no
                        // throttle exemption. It also writes the address as Target ID as well as
                        // ID.
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallInitiated:
                            CurrentCallIndex++;
                            Devices[packet.IPAddress].StartOfCallTimeStamp = System.DateTime.Now;
                            Devices[packet.IPAddress].CurrentCallIndex = CurrentCallIndex;
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "First Start Of Call", "1", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", ID1Value.ToString(), true);
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecodedClear:
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "1", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "1", true);
                            GenWatch3DataPacket.AddElapsedTime(Devices[packet.IPAddress].StartOfCallTimeStamp, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecodedKeyMatched:
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "1", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "1", true);
                            GenWatch3DataPacket.AddElapsedTime(Devices[packet.IPAddress].StartOfCallTimeStamp, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
                            break;
                        // A key mismatch is reported as a corrupt assignment with a reason. It
                        // adds no elapsed time, and the occupancy switch below has no case for it,
                        // so SlotOccupied keeps its previous value.
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecodedKeyMismatched:
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Corrupt", "1", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Reason", "Privacy Key Mismatch", true);
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.NoAck:
                            return;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallInHangtime:
                            return;


                    }
                    // Continuing states carry the index stored when the call opened. For example,
                    // if CallDecoded raised the counter from 10 to 11, the following
                    // CallInProgress and CallEnded records also carry 11.
                    gw3packet.Decoder.SetSettingByName("Call Index", Devices[packet.IPAddress].CurrentCallIndex.ToString());
                    // Layered over the state fields already set. Type 2 replaces Packet Type with
                    // Call Alert even when the state set End Of Call. The group case pads the
                    // group bytes to four just as the address was, and reads them as the talkgroup
                    // number. Type 7 and any other value add nothing.
                    switch (broadcast.call_type)
                    {
                        case 2: //Call Alert
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Call Alert", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Alert", "1", true);
                            break;
                        case 4: //Private Voice
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Private", "1", true);
                            break;
                        case 6: //Group Voice
                            ByteSetter group = new ByteSetter();
                            group.AddByteArray(broadcast.group_ID_info.info);

                            while ((group.Length % 4) != 0)
                            {
                                group.AddByte(0);
                            }
                            ByteReader gr = new ByteReader(group.ToArray());
                            Int32 TalkGroup = BitConverter.ToInt32(gr.GetRemainingBytes(false), 0);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Group", "1", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", TalkGroup.ToString(), true);

                            break;
                        case 7: //Packet Data
                            break;
                    }
                    // Any call-control broadcast that reaches here counts as proof the link is up.
                    LinkUp = true;
                    SendPacket(gw3packet);

                    // Occupancy is updated only after the record is sent. Decoded, decoded-clear,
                    // decoded-key-matched, in-progress and initiated states occupy the slot, and
                    // ended frees it. The busy check that follows then compares all devices.
                    switch (broadcast.call_state)
                    {
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecoded:
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecodedClear:
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallDecodedKeyMatched:
                            Devices[packet.IPAddress].SlotOccupied = true;
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallInProgress:
                            Devices[packet.IPAddress].SlotOccupied = true;
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallEnded:
                            Devices[packet.IPAddress].SlotOccupied = false;
                            break;
                        case XCMP.xcmp_call_ctrl_broadcast_t.CallStates.CallInitiated:
                            Devices[packet.IPAddress].SlotOccupied = true;
                            break;
                        
                    }

                    CheckStateOfATB();

                    #endregion
                    break;


                #endregion
                case XCMP.Opcodes.XCMP_EMER_CTRL_BRDCST:
                    #region XCMP_EMER_CTRL_BRDCST

                    // Emergency broadcasts. The address is assembled the same way as for call
                    // control. Statuses 0 to 2 send nothing, but the busy check at the end still
                    // runs. Status 3 closes the device's emergency only if the address matches the
                    // ID stored when it began; otherwise it reports an Emergency Alarm. Status 4
                    // sends an emergency channel assignment under the device's existing call
                    // index, without advancing the counter, then records the ID and occupies the
                    // slot.
                    XCMP.xcmp_emergency_ctrl_broadcast_t ecb = new XCMP.xcmp_emergency_ctrl_broadcast_t(packet.Buffer);


                    ByteSetter emerid = new ByteSetter();
                    emerid.AddByteArray(ecb.rmt_addr.rmt_addr);
                    Int32 HID1Value = 0;

                    if (emerid.Length > 0)
                    {
                        while ((emerid.Length % 4) != 0)
                        {
                            emerid.AddByte(0);
                        }
                        ByteReader bir = new ByteReader(emerid.ToArray());
                        HID1Value = BitConverter.ToInt32(bir.GetRemainingBytes(false), 0);
                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HID1Value.ToString(), true);
                    }

                    #region Build Packet
                    switch (ecb.status)
                    {

                        case 0:
                            
                            break;
                        case 1:
                            break;
                        case 2:
                            break;
                        case 3:
                            // Emergency Activation End
                            if (Devices[packet.IPAddress].isInEmergency == HID1Value)
                            {
                              EndEmergencyCall(Devices[packet.IPAddress]);
                              Devices[packet.IPAddress].isInEmergency = 0;
                              Devices[packet.IPAddress].SlotOccupied = false;
                            }
                            else
                            {
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Affiliation Function", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Affiliation Function", "Emergency Alarm", true);


                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HID1Value.ToString(), true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", "1", true);
                                SendPacket(gw3packet);
                            }
                            break;
                        case 4:
                            // Emergency Activation Start
                            gw3packet.Decoder.SetSettingByName("Channel Position", packet.ChannelNumber.ToString());
                            gw3packet.Decoder.SetSettingByName("XNL Device IP Address", packet.IPAddress);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "First Start Of Call", "1", true);
                            gw3packet.ThrottleExempt = true;

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                            // No new index is taken here, so the emergency record shares the index
                            // of the device's last call.
                            gw3packet.Decoder.SetSettingByName("Call Index", Devices[packet.IPAddress].CurrentCallIndex.ToString());
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Group", "1", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", "0", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", "1", true);

                           SendPacket(gw3packet);
                           // The ID is stored only after the record is sent. The status-3 branch
                           // compares against this value.
                           Devices[packet.IPAddress].isInEmergency = HID1Value;
                           Devices[packet.IPAddress].SlotOccupied = true;
                            break;
                    }
                    

                    #endregion
                    CheckStateOfATB();
                    break;
                #endregion
                // Remote radio control responses. The function byte, response code byte and a
                // five-byte remote address are read straight after the opcode, and the address is
                // padded to eight bytes before its first four are read. Functions 0, 1 and 2 each
                // send one record with the listed code and function name. When the response code
                // equals 0x10, a second record marked Ack is sent. Function 3 and unlisted values
                // send nothing.
                case XCMP.Opcodes.XCMP_RMT_RADIO_CTRL_BRDCST:
                    #region XCMP_RMT_RADIO_CTRL_BRDCST
                    byte Function = msg.GetNextByte();
                    byte RSP_Code = msg.GetNextByte();
                    XCMP.xcmp_remote_addr_t remote_addr = new XCMP.xcmp_remote_addr_t(msg.GetNextBytes(5, false));


                    ByteSetter bid2 = new ByteSetter();
                    bid2.AddByteArray(remote_addr.rmt_addr);
                    Int32 HIDValue = 0;

                    if (bid2.Length > 0)
                    {
                        while ((bid2.Length % 4) != 0)
                        {
                            bid2.AddByte(0);
                        }
                        ByteReader bir = new ByteReader(bid2.ToArray());
                        HIDValue = BitConverter.ToInt32(bir.GetRemainingBytes(false), 0);
                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HIDValue.ToString(), true);
                    }

                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                    switch (Function)
                    {
                        case 3: // RSP 
                            break;
                        case 0: // Check Affiliation
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Code", "261B", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                            SendPacket(gw3packet);
                            if (RSP_Code == 0x10)
                            {
                                // A separate packet is built for the acknowledgement rather than
                                // changing the one already passed to SendPacket.
                                gw3packet = new GenWatch3DataPacket();
                                gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HIDValue.ToString(), true);
                                SendPacket(gw3packet);
                            }

                            break;
                        case 1:// Inhibit
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Code", "8317", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Gateway", "1", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                            SendPacket(gw3packet);
                            if (RSP_Code == 0x10)
                            {
                                gw3packet = new GenWatch3DataPacket();
                                gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HIDValue.ToString(), true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                               
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Code", "8307", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Gateway", "1", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                SendPacket(gw3packet);
                            }

                            break;
                        case 2: // Uninhibit
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Code", "8318", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Gateway", "1", true);
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                            SendPacket(gw3packet);
                            if (RSP_Code == 0x10)
                            {
                                gw3packet = new GenWatch3DataPacket();
                                gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", HIDValue.ToString(), true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                           
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Code", "8308", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Gateway", "1", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                SendPacket(gw3packet);
                            }

                            break;
                    }


                    break;
                #endregion
                // The data session decoder can open or close calls and change SlotOccupied, so the
                // busy state is rechecked after the record is sent. The decoder may return a
                // different packet than it was given, and that returned packet is the one sent.
                case XCMP.Opcodes.XCMP_DATA_SESSION_BRDCST:

                    #region XCMP_DATA_SESSION_BRDCST

                    gw3packet = Decode_XCMP_Data_Session_BRDCST(packet, gw3packet);
                    
                    SendPacket(gw3packet);
                    CheckStateOfATB();
                    break;
                    
                    #endregion
                // Answers a device's request to open a data session. The device's session number
                // is advanced, and a reply echoing the request's transaction id is sent through
                // that device. The reply's result is stored as DataSessionStarted, which
                // WorkerThread checks before asking for a session again. No record is produced.
                case XCMP.Opcodes.XCMP_DATA_SESSION_REQ:

                    #region XCMP_DATA_SESSION_REQUEST
                    Devices[packet.IPAddress].SessionIDNumber++;
                    XCMP.xcmp_data_session_request_t dsr = new XCMP.xcmp_data_session_request_t(packet.Buffer);
                    Devices[packet.IPAddress].DataSessionStarted = Devices[packet.IPAddress].Send_XCMP_Data_Session_Reply(dsr.msg_hdr.trans_id, Devices[packet.IPAddress].SessionIDNumber);
                    break;
                #endregion
            }

        }


        /// <summary>
        /// Fills the given packet as the first record of a new call but does not send it; the
        /// caller does. It advances the shared counter, stamps the device with the packet's own
        /// timestamp rather than now, and writes the index on both the device and the packet. It
        /// marks the slot occupied and registers a timer object in CurrentCalls under the new
        /// index, so a call with no terminator is closed by co_OnCallTimeout.
        /// </summary>
        private void CreateStartOfCall(bool isGroup, bool isData, bool emergency, UInt32 source, UInt32 target, String deviceIP, ref GenWatch3DataPacket gw3packet)
        {
            CurrentCallIndex++;
            Devices[deviceIP].StartOfCallTimeStamp = DateTime.FromOADate(gw3packet.TimeStamp);
            Devices[deviceIP].CurrentCallIndex = CurrentCallIndex;

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", source.ToString(), true);

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Channel Assignment", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "First Start Of Call", "1", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", (emergency ? "1" : "0"), true);
            gw3packet.ThrottleExempt = true;

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
            GenWatch3DataPacket.AddElapsedTime(DateTime.FromOADate(gw3packet.TimeStamp), DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);

            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Index", CurrentCallIndex.ToString(), true);

            // Call type comes from the two flags: group and data gives GroupDataCall, group alone
            // gives GroupVoiceCall, data alone gives PrivateDataCall, and neither gives
            // PrivateVoiceCall. Group calls report Talkgroup, while private calls report Target
            // ID.
            Channel.CallType ct;
            if (isGroup)
            {
                if (isData)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Radio Data", "1", true);
                    ct = Channel.CallType.GroupDataCall;
                }
                else
                {
                    ct = Channel.CallType.GroupVoiceCall;
                }
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Group", "1", true);
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", target.ToString(), true);
                if (target == 16777215) //if RFSS Wide
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "RFSS Wide", "1", true);
                }
            }
            else
            {
                if (isData)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Radio Data", "1", true);
                    ct = Channel.CallType.PrivateDataCall;
                }
                else
                {
                    ct = Channel.CallType.PrivateVoiceCall;
                }

                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Private", "1", true);
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", target.ToString(), true);
            }
            Devices[deviceIP].SlotOccupied = true;
            // The Channel keeps everything the end record needs, including source, target, call
            // index and start stamp. On timeout the call can therefore be closed from the
            // RFCallObject alone, even after the device has started another call.
            Channel chTemp = new Channel((UInt32)Devices[deviceIP].ChannelNumber);
            chTemp.callType = ct;
            chTemp.ID = (UInt32)Devices[deviceIP].ChannelNumber;
            chTemp.ChannelNumber = (UInt32)Devices[deviceIP].ChannelNumber;
            chTemp.Source = source;
            chTemp.Status = RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates.ActiveRepeat;
            chTemp.Target = target;
            chTemp.CallIndex = Devices[deviceIP].CurrentCallIndex;
            chTemp.SOCTimestamp = Devices[deviceIP].StartOfCallTimeStamp;

            RFCallObject rfco = null;
            // The same ownership hand-off as in SendBusyStart. The object is disposed only if
            // registration throws, for example on a duplicate call index.
            try
            {
                rfco = new RFCallObject(ref chTemp, Devices[deviceIP].ChannelNumber, deviceIP, emergency);
                rfco.OnCallTimeout += new RFCallObject.CallTimeoutEventHandler(co_OnCallTimeout);
                rfco.CallTimer.Start();
                CurrentCalls.Add(chTemp.CallIndex, rfco);
                rfco = null;
            }
            finally
            {
                if (rfco != null)
                {
                    rfco.Dispose();
                }
            }
        }
        /// <summary>
        /// Fills the given packet as an End Of Call record but does not send it. The elapsed time
        /// runs from socTime to the packet's own timestamp. The device's slot is freed only if its
        /// address is still in Devices, and the call's timer object is removed and disposed if it
        /// is still tracked. When CurrentCalls has no entry for callIndex, the record is still
        /// built.
        /// </summary>
        private void CreateEndOfCall(bool isGroup, bool isData, bool emergency, UInt32 source, UInt32 target, String deviceIP, DateTime socTime, long callIndex, int channelNumber, ref GenWatch3DataPacket gw3packet, String reason)
        {
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "End Of Call", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", (emergency ? "1" : "0"), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Original Packet Type", "Channel Assignment", true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Reason", reason, true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Start Of Call Timestamp", socTime.ToOADate().ToString(), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Index", callIndex.ToString(), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Channel Position", channelNumber.ToString(), true);
            // For example, a socTime of 10:00:00 and a packet timestamp of 10:00:05 give a
            // five-second elapsed time.
            GenWatch3DataPacket.AddElapsedTime(socTime, DateTime.FromOADate(gw3packet.TimeStamp), gw3packet);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "End Of Call Timestamp", gw3packet.TimeStamp.ToString(), true);
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", source.ToString(), true);
            if (isGroup)
            {
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", target.ToString(), true);
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Group", "1", true);
            }
            else
            {
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", target.ToString(), true);
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Private", "1", true);
            }
            if (isData)
            {
                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Radio Data", "1", true);
            }
            if (Devices.ContainsKey(deviceIP))
            {
                Devices[deviceIP].SlotOccupied = false;
            }
            // Removing the entry here also covers the timeout path, where the entry whose timer
            // fired is dropped through the overload below.
            if (CurrentCalls.ContainsKey(callIndex))
            {
                RFCallObject rfco = CurrentCalls[callIndex];
                CurrentCalls.Remove(callIndex);
                rfco.Dispose();
            }

        }
        /// <summary>
        /// Rebuilds the end-record arguments from a tracked call. isGroup is set for either group
        /// call type and isData for either data call type. For example, PrivateDataCall gives
        /// isGroup false and isData true. The reason comes from call.Reason.
        /// </summary>
        private void CreateEndOfCall(RFCallObject call, ref GenWatch3DataPacket eocpacket)
        {
            bool isGroup = false, isData = false;
            // DetermineCallType
            if ((call.channel.callType == Channel.CallType.GroupDataCall) || (call.channel.callType == Channel.CallType.GroupVoiceCall))
            {
                isGroup = true;
            }
            if ((call.channel.callType == Channel.CallType.GroupDataCall) || (call.channel.callType == Channel.CallType.PrivateDataCall))
            {
                isData = true;
            }
            CreateEndOfCall(isGroup, isData, call.Emergency, call.channel.Source, call.channel.Target, call.RF_DeviceIPAddress, call.channel.SOCTimestamp, call.channel.CallIndex, (int)call.channel.ChannelNumber, ref eocpacket, call.Reason);

        }

        /// <summary>
        /// Timer callback for a call that never reported its end. The record is stamped now, tagged
        /// with the call's device address, filled from the call's stored channel data, and sent.
        /// CreateEndOfCall also removes the call from CurrentCalls.
        /// </summary>
        void co_OnCallTimeout(RFCallObject call)
        {
            DateTime d = DateTime.Now;
            GenWatch3DataPacket gw3packet = CreatePacket(d.ToOADate(), "RF Control Station");
            gw3packet.Decoder.SetSettingByName("XNL Device IP Address", call.RF_DeviceIPAddress);
            CreateEndOfCall(call, ref gw3packet);
            SendPacket(gw3packet);
        }

        /// <summary>
        /// Decodes one data session broadcast into the given packet and returns the packet to send.
        /// The packet is changed in place, and a different object is returned only for single
        /// unconfirmed data. The broadcast state splits the work. Unit data states are decoded by
        /// the payload's leading data type id; the transmit-interrupt states set only an interrupt
        /// status. Any other state returns the packet with just its channel, address and
        /// data-session settings.
        /// </summary>
        public GenWatch3DataPacket Decode_XCMP_Data_Session_BRDCST(XNLDataPacket packet, GenWatch3DataPacket apacket)
        {

            GenWatch3DataPacket gw3packet = apacket;
            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Channel Position", packet.ChannelNumber.ToString(), true);
            gw3packet.Decoder.SetSettingByName("XNL Device IP Address", packet.IPAddress);
            gw3packet.Decoder.SetSettingByName("From OTA Data Session", "1");
            
            XCMP.xcmp_data_session_broadcast_t rd_brdcst = new XCMP.xcmp_data_session_broadcast_t(packet.Buffer);
            // The payload's first two bytes hold the data type id, and the per-type layouts below
            // are each built over this whole buffer.
            byte[] buf = rd_brdcst.payload.payload;
            RFModem.databrdcst_payload_voice_header voice_header;
            RFModem.databrdcst_payload_capplus_voice_header capplus_voice_header;
            RFModem.databrdcst_payload_capplus_voice_header capplus_voice_header2;
            RFModem.databrdcst_payload_data_terminator data_terminator;
            RFModem.databrdcst_payload_unconfirmed_data_header unconfirmed_data_header;
            RFModem.databrdcst_payload_confirmed_data_header confirmed_data_header;

            if ((rd_brdcst.state == XCMP.DataSessionState.DATA_SESSION_UNIT) 
                || 
                ((rd_brdcst.state == XCMP.DataSessionState.DATA_SESSION_UNIT_SUCCESS) 
                || 
                (rd_brdcst.state == XCMP.DataSessionState.DATA_SESSION_UNIT_FAILURE) ||
                (rd_brdcst.state == XCMP.DataSessionState.DATA_SESSION_START) ||
                (rd_brdcst.state == XCMP.DataSessionState.DATA_SESSION_END)))
            { // Unit Data packet
                Genesis.BitProcessor bp0 = new BitProcessor(buf, false);
                UInt16 data_type_id = bp0.GetUShort16();
                switch (data_type_id)
                {
                        #region DATA_RF_VOICE_HEADER_ID                    
                    // The link-control opcode from the group voice layout decides the call type.
                    // For the two opcodes handled third and fourth, the same buffer is parsed
                    // again with the alternative layout to get source, target and the emergency
                    // flag. For private voice the target is taken from the group layout's
                    // group_address field. Any other opcode leaves the packet with no Packet Type.
                    case (UInt16)RFModem.DMR_DATA_TYPE.VOICE_HEADER:
                    {
                        voice_header = new RFModem.databrdcst_payload_voice_header(buf);
                        if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.GROUP_VOICE)
                        {
                            CreateStartOfCall(true, false, voice_header.dmr_group_voice_LC.emergency, voice_header.dmr_group_voice_LC.source_address, voice_header.dmr_group_voice_LC.group_address, packet.IPAddress, ref gw3packet);
                        }
                        else if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.PRIVATE_VOICE)
                        {
                            CreateStartOfCall(false, false, voice_header.dmr_group_voice_LC.emergency, voice_header.dmr_group_voice_LC.source_address, voice_header.dmr_group_voice_LC.group_address, packet.IPAddress, ref gw3packet);
                        }
                        else if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.CP_GROUP_VOICE)
                        {
                            capplus_voice_header = new RFModem.databrdcst_payload_capplus_voice_header(buf);
                            CreateStartOfCall(true, false, capplus_voice_header.dmr_capplus_voice_LC.emergency, capplus_voice_header.dmr_capplus_voice_LC.source_address, capplus_voice_header.dmr_capplus_voice_LC.target_address, packet.IPAddress, ref gw3packet);
                        }
                        else if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.CP_PRIVATE_VOICE)
                        {
                            capplus_voice_header2 = new RFModem.databrdcst_payload_capplus_voice_header(buf);
                            CreateStartOfCall(false, false, capplus_voice_header2.dmr_capplus_voice_LC.emergency, capplus_voice_header2.dmr_capplus_voice_LC.source_address, capplus_voice_header2.dmr_capplus_voice_LC.target_address, packet.IPAddress, ref gw3packet);
                        }
                        break;
                        #endregion
                    }                    
                    // Closes the device's current call using the start stamp and call index stored
                    // on the device, not values carried in the terminator. For the data opcode the
                    // buffer is parsed again as a data terminator, which supplies the group flag
                    // and addresses, while the emergency flag still comes from the voice layout.
                    // Unlisted opcodes produce an unarchived record named after the opcode,
                    // carrying the global counter as call index.
                    case (UInt16)RFModem.DMR_DATA_TYPE.VOICE_OR_DATA_TERMINATOR:
                        {
                            voice_header = new RFModem.databrdcst_payload_voice_header(buf);
                            if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.GROUP_VOICE)
                            {
                                CreateEndOfCall(true, false, voice_header.dmr_group_voice_LC.emergency, voice_header.dmr_group_voice_LC.source_address, voice_header.dmr_group_voice_LC.group_address, packet.IPAddress, Devices[packet.IPAddress].StartOfCallTimeStamp, Devices[packet.IPAddress].CurrentCallIndex, Devices[packet.IPAddress].ChannelNumber, ref gw3packet, "Terminator Received");
                            }
                            else if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.PRIVATE_VOICE)
                            {
                                CreateEndOfCall(false, false, voice_header.dmr_group_voice_LC.emergency, voice_header.dmr_group_voice_LC.source_address, voice_header.dmr_group_voice_LC.group_address, packet.IPAddress, Devices[packet.IPAddress].StartOfCallTimeStamp, Devices[packet.IPAddress].CurrentCallIndex, Devices[packet.IPAddress].ChannelNumber, ref gw3packet, "Terminator Received");
                            }
                            else if (voice_header.dmr_group_voice_LC.full_link_control_opcode == RFModem.FULL_LINK_CONTROL_OPCODE.DATA)
                            {
                                data_terminator = new RFModem.databrdcst_payload_data_terminator(buf);
                                CreateEndOfCall(data_terminator.dmr_data_terminator_LC.is_group, true, voice_header.dmr_group_voice_LC.emergency, data_terminator.dmr_data_terminator_LC.source_address, data_terminator.dmr_data_terminator_LC.target_address, packet.IPAddress, Devices[packet.IPAddress].StartOfCallTimeStamp, Devices[packet.IPAddress].CurrentCallIndex, Devices[packet.IPAddress].ChannelNumber, ref gw3packet, "Terminator Received");
                            }
                            else
                            {
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Terminator - " + voice_header.dmr_group_voice_LC.full_link_control_opcode.ToString(), true);

                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Index", CurrentCallIndex.ToString(), true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", voice_header.dmr_group_voice_LC.source_address.ToString(), true);
                                gw3packet.Archive = false;
                            }
                            break;


                        }
                        #region DATA_RF_VOICE_LC_CSBK_ID                    
                    // The two-byte data type id is skipped, and the remaining payload bytes are
                    // copied into a fresh bit buffer. cspkt is that copy, which every block parser
                    // below receives. After the cursors are reset, the first six bits give the
                    // block opcode, so it ranges from 0 to 63.
                    case (UInt16)RFModem.DMR_DATA_TYPE.CSBK:
                        {
                            // Get the 10 byte block.  Need to rebuild buffer to allow for 12 byte block
                            // Not generic enough to allow for 12
                            Genesis.BitProcessor bp1 = new BitProcessor(false);

                            for (int i = 2; i < buf.Length; i++)
                            {
                                bp1.PutByte(buf[i]);
                            }

                            byte[] cspkt = bp1.ByteList.ToArray();
                            bp1.ResetCursors();
                            RF_CSBKHeader.Opcodes csbkID;
                            csbkID = (RF_CSBKHeader.Opcodes)bp1.GetByteFromNextBits(6);
                            switch (csbkID)
                            {
                                // No fields are set, so the caller still sends a record carrying
                                // only the channel and address settings.
                                case RF_CSBKHeader.Opcodes.BRActivation:
                                    break;
                                case RF_CSBKHeader.Opcodes.CallAlertReq:
                                    #region CSBKO_CallAlertReq
                                    RF_CSBK_CallAlertReq call_alert_req = new RF_CSBK_CallAlertReq(cspkt);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Call Alert", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Alert", "1", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", call_alert_req.c_SourceAddress.ToString(), true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", call_alert_req.c_TargetAddress.ToString(), true);

                                    break;
                                #endregion


                                // The three service-type checks are independent; an unlisted type
                                // leaves the packet without a Packet Type. In the call alert and
                                // emergency branches the block's target address becomes ID. In the
                                // call alert branch the source becomes Target ID, so the record is
                                // reported from the responding radio's side.
                                case RF_CSBKHeader.Opcodes.AckRspU:
                                    #region CSBKO_AckRspU
                                    RF_CSBK_AckRspU ack_rsp_u = new RF_CSBK_AckRspU(cspkt);
                                    if (ack_rsp_u.c_ServiceType == 31) //Call Alert
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Call Alert", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Call Alert", "1", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", ack_rsp_u.c_TargetAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", ack_rsp_u.c_SourceAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                    }
                                    if (ack_rsp_u.c_ServiceType == 29) //RM/RT Request
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "RM/RT Command", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", ack_rsp_u.c_TargetAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", ack_rsp_u.c_SourceAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                    }

                                    if (ack_rsp_u.c_ServiceType == 39) //Emergency Alarm
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Emergency Alarm", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", ack_rsp_u.c_TargetAddress.ToString(), true);

                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", "1", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);

                                    }
                                    break;
                                #endregion
                                // Reported as an affiliation-function emergency alarm, with the
                                // group and source taken from the request block.
                                case RF_CSBKHeader.Opcodes.EmrgAlrmReq:
                                    #region CSBKO_EmrgAlrmReq
                                    RF_CSBK_EmrgAlrmReq ack_emerg = new RF_CSBK_EmrgAlrmReq(cspkt);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Affiliation Function", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Affiliation Function", "Emergency Alarm", true);

                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", ack_emerg.c_GroupAddress.ToString(), true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", ack_emerg.c_SourceAddress.ToString(), true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Emergency", "1", true);
                                    break;
                                #endregion
                                // Preambles are recorded with source and group or private target,
                                // but with Archive off.
                                case RF_CSBKHeader.Opcodes.Preamble:
                                    #region CSBKO_Preamble
                                    RF_CSBK_Preamble csbk_preable = new RF_CSBK_Preamble(cspkt);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Radio Data", "1", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Preamble", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Preamble Type", "CSBK", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", csbk_preable.c_SourceAddress.ToString(), true);
                                    if (csbk_preable.c_isGroup)
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Group", "1", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Talkgroup", csbk_preable.c_TargetAddress.ToString(), true);
                                    }
                                    else
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Private", "1", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", csbk_preable.c_TargetAddress.ToString(), true);
                                    }
                                    gw3packet.Archive = false;
                                    break;
                                #endregion

                                // The command's source is written as Requester ID and its target
                                // as ID.
                                case RF_CSBKHeader.Opcodes.RadMonCom:
                                    #region CSBKO_RadMonCmd
                                    RF_CSBK_RadMonCmd wc = new RF_CSBK_RadMonCmd(cspkt);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Frequency Command RM/RT", true);

                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", wc.c_SourceAddress.ToString(), true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", wc.c_TargetAddress.ToString(), true);

                                    break;
                                #endregion
                                // All six operations set Second Word 0 and Extended Function type,
                                // take ID from the block's target and Requester ID from the
                                // extended-function source. The acknowledgement variants add Ack,
                                // and the uninhibit variants add Cancel. An unlisted operation
                                // leaves the packet without a Packet Type.
                                case RF_CSBKHeader.Opcodes.ExtFnctCmd:
                                    #region CSBKO_ExtFncCmd
                                    RF_CSBK_ExtFncCmd rad_fnc_cmd = new RF_CSBK_ExtFncCmd(cspkt);
                                    switch (rad_fnc_cmd.c_ExtFnc.Operation)
                                    {
                                        case RF_ExtendedFunction.Operations.Check:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                        case RF_ExtendedFunction.Operations.CheckAck:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Request Radio Affiliation", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                        case RF_ExtendedFunction.Operations.Inhibit:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                                            
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                        case RF_ExtendedFunction.Operations.InhibitAck:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);

                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Selective Inhibit", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                        case RF_ExtendedFunction.Operations.Uninhibit:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                                            
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Cancel", "1", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                        case RF_ExtendedFunction.Operations.UnhibitAck:
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Second Word", "0", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Cancel", "1", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Ack", "1", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit", true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", rad_fnc_cmd.c_TargetAddress.ToString(), true);
                                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", rad_fnc_cmd.c_ExtFnc.ef_SourceAddress.ToString(), true);
                                            break;
                                    }
                                    break;
                                #endregion
                                // In this branch apacket and gw3packet are still the same object,
                                // because only the data header branch replaces gw3packet. Writing
                                // to either one changes the returned record.
                                case RF_CSBKHeader.Opcodes.NackRspU:
                                    #region CSBKO_NackRspU
                                    RF_CSBK_NackRspU nack = new RF_CSBK_NackRspU(cspkt);
                                    if (nack.c_ServiceType == 31) //Call Alert
                                    {
                                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Call Alert Nack", true);
                                        RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Alert", "1", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", nack.c_TargetAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", nack.c_SourceAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Nack", "1", true);
                                    }
                                    if (nack.c_ServiceType == 29) //RM/RT Request
                                    {
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Word Count", "2", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Extended Function", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Extended Function", "RM/RT Command Nack", true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Requester ID", nack.c_SourceAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", nack.c_TargetAddress.ToString(), true);
                                        RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Nack", "1", true);
                                    }
                                    break;
                                #endregion
                                // The opcode is written as hex digits through the enum's "x"
                                // format. The record is not archived.
                                case RF_CSBKHeader.Opcodes.CapPlusRestInfo:
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Capacity Plus Control Message", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "CSBK Opcode", csbkID.ToString("x"), true);
                                    gw3packet.Archive = false;
                                    break;
                                default:
                                    RawDataDecoder.SetField(apacket.Decoder.Fields, "Packet Type", "Unknown CSBK", true);
                                    RawDataDecoder.SetField(apacket.Decoder.Fields, "CSBK Opcode", csbkID.ToString("x"), true);
                                    apacket.Archive = false;
                                    break;
                            }

                            break;
                        }
                    #endregion
                    #region DATA_RF_DATA_HEADER_ID   
                    // The header is first parsed with the unconfirmed layout just to read its
                    // format. A response packet with no blocks to follow becomes an unarchived
                    // Confirmed Data Response, while a response with blocks to follow sets
                    // nothing. Unconfirmed data is a single packet, so it opens and closes its
                    // call at once. Confirmed data only opens a call, parsed again with the
                    // confirmed layout, and waits for a terminator or the call timer to close it.
                    case (UInt16)RFModem.DMR_DATA_TYPE.DATA_HEADER:
                        {
                            unconfirmed_data_header = new RFModem.databrdcst_payload_unconfirmed_data_header(buf);
                            if (unconfirmed_data_header.data_header.format == RFModem.DATA_PACKET_FORMAT.RESPONSE_PACKET)
                            {
                                if (unconfirmed_data_header.data_header.blocks_to_follow == 0) //Confiremd Data Response
                                {
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Confirmed Data Response", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Private", "1", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Confirmed", "1", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Radio Data", "1", true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "ID", unconfirmed_data_header.data_header.source_id.ToString(), true);
                                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Target ID", unconfirmed_data_header.data_header.target_id.ToString(), true);
                                    gw3packet.Archive = false;
                                }
                            }
                            else if (unconfirmed_data_header.data_header.format == RFModem.DATA_PACKET_FORMAT.UNCONFIRMED_DATA)
                            {
                                CreateStartOfCall(unconfirmed_data_header.data_header.is_group, true, false, unconfirmed_data_header.data_header.source_id, unconfirmed_data_header.data_header.target_id, packet.IPAddress, ref gw3packet);
                                // The start record is sent here. The method then builds and
                                // returns a second, end record for the caller to send, so both
                                // records go out for one broadcast.
                                SendPacket(gw3packet);

                                gw3packet = CreatePacket(System.DateTime.Now.ToOADate(), "RF Control Station");
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Channel Position", packet.ChannelNumber.ToString(), true);
                                gw3packet.Decoder.SetSettingByName("XNL Device IP Address", packet.IPAddress);
                                gw3packet.Decoder.SetSettingByName("From OTA Data Session", "1");

                                // The end record is backdated to the start stamp, so its computed
                                // elapsed time is zero and its End Of Call Timestamp equals the
                                // start. The two fixed elapsed fields written next replace the
                                // computed values. For example, a start of 10:00:00.000 yields an
                                // end stamped 10:00:00.000 that reports 300 for Elapsed Time.
                                gw3packet.TimeStamp = Devices[packet.IPAddress].StartOfCallTimeStamp.ToOADate();
                                CreateEndOfCall(unconfirmed_data_header.data_header.is_group, true, false, unconfirmed_data_header.data_header.source_id, unconfirmed_data_header.data_header.target_id, packet.IPAddress, Devices[packet.IPAddress].StartOfCallTimeStamp, Devices[packet.IPAddress].CurrentCallIndex, Devices[packet.IPAddress].ChannelNumber, ref gw3packet, "Single Data Packet");
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Elapsed Time", "300", true);
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Display Elapsed Time", "00:00:00.300", true);

                            }
                            else if (unconfirmed_data_header.data_header.format == RFModem.DATA_PACKET_FORMAT.CONFIRMED_DATA)
                            {
                                confirmed_data_header = new RFModem.databrdcst_payload_confirmed_data_header(buf);
                                CreateStartOfCall(confirmed_data_header.data_header.is_group, true, false, confirmed_data_header.data_header.source_id, confirmed_data_header.data_header.target_id, packet.IPAddress, ref gw3packet);
                            }
                            else
                            {
                                RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Unknown Radio Data", true);
                                gw3packet.Archive = false;
                            }
                            break;
                        }
                    #endregion
                        #region DATA_RF_IDLE_ID
                    // Idle frames are recorded with Archive off.
                    case (UInt16)RFModem.DMR_DATA_TYPE.IDLE:
                        {
                            RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Idle", true);
                            gw3packet.Archive = false;
                            break;
                        }
                        #endregion
                }
            } // End Unit Data Packet
            else
            { // Trans Int Packet

                // Each transmit-interrupt state maps to one status string under a shared
                // Transmitter Interrupt type. No call state or slot occupancy changes.
                if (rd_brdcst.state == XCMP.DataSessionState.TRANSMIT_INTERRUPT_IN_PROGRESS)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Transmitter Interrupt", true);
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Transmitter Interrupt Status", "In Progress", true);
                }
                else if (rd_brdcst.state == XCMP.DataSessionState.TRANSMIT_INTERRUPT_DENIED)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Transmitter Interrupt", true);
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Transmitter Interrupt Status", "Denied", true);
                }
                else if (rd_brdcst.state == XCMP.DataSessionState.TRANSMIT_INTERRUPT_UNABLE)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Transmitter Interrupt", true);
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Transmitter Interrupt Status", "Unable", true);
                }
                else if (rd_brdcst.state == XCMP.DataSessionState.TRANSMIT_INTERRUPT_CHANNEL_CLEAR)
                {
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Packet Type", "Transmitter Interrupt", true);
                    RawDataDecoder.SetField(gw3packet.Decoder.Fields, "Transmitter Interrupt Status", "Channel Clear", true);
                }
                

            } // end Trans Int Packet

            return gw3packet;
        }

        /// <summary>
        /// Runs on WorkThread from Start until Started is cleared. It first builds devices from
        /// settings SlotInfo1 to SlotInfo32, stopping at the first missing one. Each value is split
        /// on '|'. The first field is passed to the device as its address, the second must be "1"
        /// for the slot to be used, and the loop counter becomes the slot number. For example, if
        /// SlotInfo3 is absent, slots 4 and above are never read. Two slots with the same address
        /// make Devices.Add throw.
        /// </summary>
        public void WorkerThread()
        {
            for (int i = 1; i <= 32; i++)
            {
                ModuleSettingsHelper.Setting st = ConnectionSettings.GetChildSetting("SlotInfo" + i);
                if (st == null)
                {
                    break;
                }

                String[] items = st.FieldValue.Split('|');
                if (items[1] == "1")
                {
                    XNLDevice a;
                    // Every device shares this connection's received-packet queue and outbound
                    // queue, which is how their traffic reaches the loop below.
                    a = new XNLDevice(items[0], i, true, ref this.PacketsReceivedQueue, false, ref this.GenericPacketsOut, this.Key);
                    a.SlotStateChange += new XNLDevice.SlotStateChangeEventHandler(Device_OnSlotStateChange);
                    a.EmergencyEnded+=new XNLDevice.EmergencyEventHandler(aDev_EmergencyEnded);
                    a.Start();
                    Devices.Add(a.IPAddress, a);
                }
            }
            while (this.Started)
            {
                // Processing received packets gives way to outgoing commands. Before each dequeue,
                // any pending send makes this loop break so the send loop runs first. Unless
                // ISWOnly is set, each packet's raw bytes are copied to rawdataq, and when OTA
                // logging is on a data session is requested from any device that has none, before
                // the message is decoded. The loss-of-data timer is reset for every packet,
                // including in ISWOnly mode.
                while (this.PacketsReceivedQueue.WaitforCount(50) > 0)
                {
                    if (PacketsToSendQueue.Count > 0)
                    {
                        break;
                    }

                    XNLDataPacket packet = (XNLDataPacket)this.PacketsReceivedQueue.Dequeue();
                    
                    if (!this.ISWOnly)
                    {
                        DataPacketObject d = new DataPacketObject();
                        d.Buffer = new List<byte>(packet.Buffer);
                        d.ReceivedDT = DateTime.Now;
                        rawdataq.Enqueue(d);
                        if ((OTALoggingEnabled) && (Devices[packet.IPAddress].DataSessionStarted == false))
                        {
                            Devices[packet.IPAddress].Send_XCMP_Data_Session_Request();
                        }
                        this.OnXCMPMessageProcess(packet);
                    }
                    this.ResetLossOfDataTimer();

                }
                // Each queued command is handed to every device, not only the one a reply came
                // from.
                while (this.PacketsToSendQueue.WaitforCount(50) > 0)
                {
                    ISWPacketQueueObject iswpkt = (ISWPacketQueueObject)this.PacketsToSendQueue.Dequeue();
                    foreach (XNLDevice a in Devices.Values)
                    {
                        a.SendXCMPMessage(iswpkt);
                    }
                }
            }
            if (this.Started)
            {
                this.LinkUp = false;
            }
            // Only devices still marked Started are stopped. Clearing Devices afterwards is what
            // releases the polling loop in Stop.
            foreach(XNLDevice d in Devices.Values)
            {
                if (d.Started)
                {
                    d.Stop();
                }
            }
            Devices.Clear();
        }


        /// <summary>
        /// Relays a device's emergency-ended event into an emergency End Of Call record for that
        /// device.
        /// </summary>
        void aDev_EmergencyEnded(object sender, XNLDevice.EmergencyEventArgs eea)
        {
            EndEmergencyCall(sender as XNLDevice);
        }

        /// <summary>
        /// Posts a notification trigger naming the device and its new connection state to the
        /// outbound queue. It then recomputes LinkUp as true while at least one device is
        /// connected. For example, with three devices and one connected, LinkUp stays true. With
        /// OTA logging on, every disconnected device has DataSessionStarted cleared, so
        /// WorkerThread asks it for a new session when its next packet arrives.
        /// </summary>
        private void Device_OnSlotStateChange(object sender, SlotStateEventArgs e)
        {

            String connStatus = ((e.Connected) ? "Connected" : "Disconnected");
            String message = "Control Station " + connStatus + ": " + e.SlotIPAddress;
            TriggerPacket tp = new TriggerPacket();
            // The trigger is keyed with LinkUpGUID and marked to repeat in the list. Increment is
            // called before it is queued.
            tp.Add("Uniq", LinkUpGUID);
            tp.Add("Type", "Notification");
            tp.Add("Message", message);
            tp.Add("FileName", String.Empty);
            tp.Add("Role", String.Empty);
            tp.Add("SoundFileName", String.Empty);
            tp.Add("RepeatInList", "1");
            tp.Increment();
            this.GenericPacketsOut.Enqueue(tp);

            var ones = from o in Devices.Values
                       where o.Connected == true
                       select o.IPAddress;

            List<String> joined = ones.ToList();
            LinkUp = joined.Count > 0;
            if (OTALoggingEnabled)
            {
                foreach (XNLDevice d in Devices.Values)
                {
                    if (!joined.Contains(d.IPAddress))
                    {
                        d.DataSessionStarted = false;
                    }
                }
            }


        }
    }
}
