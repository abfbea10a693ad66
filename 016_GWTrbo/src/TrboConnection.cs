/*
 * Base of the TRBO connections (IP_Conn: IP Site Connect, Capacity Plus, Linked Capacity Plus;
 * XNL_Conn: RF control stations). Written from its callers (no file held it): the
 * connection settings, the packets a connection puts out, the link state with its events and
 * loss-of-data timer, the command (ISW) queue thread with its "ISP Status" packets, the raw-data
 * archive and the XNL key of the connection's kind.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using Genesis.Collections;
using GenEnumerationLib;
using GenWatchHelper;
using GenWatchHelper.AliasHelper;
using GenWatchPacketClasses;
using GenWatchTools;
using ModuleSettingsHelper = GenWatchHelper.ModuleSettingsHelper;

namespace GW_Trbo
{
    public abstract class TrboConnection
    {
        /// <summary>The kinds of connection; the settings hold them as numbers ("Source").</summary>
        public enum Sources
        {
            RfControlStation = 0,
            IPSC = 1,
            CapacityPlus = 2,
            ConnectPlus = 3,
            LinkedCapacityPlus = 4,
            NONE = 5
        }

        public enum DataSource
        {
            /// <summary>
            /// NetworkLCP is defined as the numeric value of Sources.LinkedCapacityPlus (4), so a
            /// cast between the two enums maps one onto the other.
            /// </summary>
            NetworkLCP = Sources.LinkedCapacityPlus
        }

        /// <summary>A user's filter of the packets a connection puts out (nothing in the code makes one yet).</summary>
        public interface IUserFilter
        {
            bool FilterContains(string wacn, string system, int zone, int site, int id, int targetId, int tg);
        }

        public class OnLinkUpEventArgs : EventArgs { }
        public class OnLinkDownEventArgs : EventArgs { }
        public delegate void OnLinkUpEventHandler(object sender, OnLinkUpEventArgs e);
        public delegate void OnLinkDownEventHandler(object sender, OnLinkDownEventArgs e);
        /// <summary>
        /// Raised synchronously from the LinkUp setter on the thread that changed the state: a
        /// subclass's receive path through ResetLossOfDataTimer, or the loss-of-data timer's
        /// Elapsed callback, which runs on a thread-pool thread.
        /// </summary>
        public event OnLinkUpEventHandler OnLinkUp;
        public event OnLinkDownEventHandler OnLinkDown;

        /// <summary>Milliseconds without data after which the link counts as down.</summary>
        public double LossOfDataInterval = 60000;

        /// <summary>
        /// Alias names the ISW and raw-data threads and the raw-data log folder under GW_Trbo. It
        /// identifies the connection in state notifications and packets, and SetConnectionSettings
        /// builds Description from it, so set it before Start and before SetConnectionSettings.
        /// </summary>
        public string Alias = string.Empty;
        public string Description = string.Empty;
        public string ModuleID = "0";
        public int Index;
        public bool Enabled;
        public bool Started;
        public Sources Source;
        public string IPAddress = string.Empty;
        public int Port;
        public int LocalPort;
        /// <summary>Seconds between keep-alives (Peer's own default is 6; Peer divides by it).</summary>
        public int FirewallTimer = 6;
        public int currentIcon;
        public string WacnID = string.Empty;
        /// <summary>
        /// Parsed from the setting as hexadecimal and written to packets with ToString("X"), so a
        /// setting of "1A2" is held as 418 and shown again as "1A2".
        /// </summary>
        public ushort SystemID;
        public int ZoneID;
        public int SiteID;
        /// <summary>
        /// GetCallIndex only ever raises this value, so a stored index smaller than the current one
        /// never lowers it.
        /// </summary>
        public long CurrentCallIndex;
        public string LinkUpGUID = Guid.NewGuid().ToString();
        public bool ISWCapable;
        public bool ISWOnly;
        public bool ReportLEPackets;
        public bool OTALoggingEnabled;
        public bool UseWirelineInterface;
        public bool RDACOnlyConnection;
        public bool ConnectToSatellites;
        /// <summary>
        /// ArchiveRawData looks this up for each raw-data item, so a change takes effect on the
        /// next item.
        /// </summary>
        public RawDataArchiveOptions.Options RawDataOption = RawDataArchiveOptions.Options.DoNotArchive;
        public IP.FirmwareVersion TrboProtocolVersion = IP.FirmwareVersion.R1_7;
        public XNLKey Key;
        /// <summary>The system's id format (a value of 007's SystemResource.IdFormatOptions).</summary>
        public int IdFormatOption;
        public LicenseInfrastructure LicenseInf;
        public ModuleSettingsHelper.Setting ConnectionSettings;
        /// <summary>
        /// This is the shared outbound queue handed in by the caller. Data packets, ISP status
        /// packets and state triggers all go here, and it is also passed by ref to the
        /// ErrorHandler.
        /// </summary>
        public ThreadQueue GenericPacketsOut;
        /// <summary>
        /// Filled elsewhere with DataPacketObject items; ArchiveRawData drains it and discards
        /// items of any other type.
        /// </summary>
        public ThreadQueue rawdataq = new ThreadQueue();
        /// <summary>
        /// Producers enqueue ISWPacketQueueObject commands. ProcessIswQueue takes them one at a
        /// time, and FlushIswPackets rewrites the queue while holding a lock on this object.
        /// </summary>
        public ThreadQueue iswpacketq = new ThreadQueue();
        public ErrorHandler ErrorHandler;
        public IList FilteredRadioIDs = new ArrayList();
        public IUserFilter FilterUser;

        /// <summary>
        /// Starts false, so the first ResetLossOfDataTimer produces the DataReceived notification
        /// and OnLinkUp.
        /// </summary>
        private bool linkUp;
        /// <summary>
        /// Loop flag for both worker threads. Each loop tests it at the top of every iteration, so
        /// clearing it ends a thread after its current wait and any item in progress.
        /// </summary>
        private bool threadsRun;
        private Thread iswThread;
        private Thread rawDataThread;
        private System.Timers.Timer lossOfDataTimer;

        /// <summary>
        /// The ref parameter is only read here: the queue is stored, and the XNL key is chosen from
        /// the connection type.
        /// </summary>
        public TrboConnection(ref ThreadQueue genericPacketsOut, Sources type)
        {
            GenericPacketsOut = genericPacketsOut;
            Source = type;
            ErrorHandler = new ErrorHandler(ref GenericPacketsOut, "GW_Trbo");
            Key = new XNLKey(type);
        }

        /// <summary>Whether the connection has data; a change raises OnLinkUp/OnLinkDown and a state notification.</summary>
        public bool LinkUp
        {
            get { return linkUp; }
            set
            {
                // Assigning the current value does nothing. The LinkUp = true that every
                // ResetLossOfDataTimer performs therefore raises events only on a real change.
                if (linkUp == value)
                {
                    return;
                }
                linkUp = value;
                if (linkUp)
                {
                    // The notification is queued before the event is raised, so alert consumers
                    // get the state change even if a handler throws.
                    SendConnectionStateNotification(GWEnumerations.ConnectionStates.DataReceived);
                    if (OnLinkUp != null) OnLinkUp(this, new OnLinkUpEventArgs());
                }
                else
                {
                    SendConnectionStateNotification(GWEnumerations.ConnectionStates.NoDataReceived);
                    if (OnLinkDown != null) OnLinkDown(this, new OnLinkDownEventArgs());
                }
            }
        }

        public virtual void Start()
        {
            // The flag must be set before the threads start; otherwise their while loops would
            // exit at once.
            threadsRun = true;
            iswThread = new Thread(ProcessIswQueue);
            iswThread.Name = "GW_Trbo_ISW_" + Alias;
            iswThread.IsBackground = true;
            iswThread.Start();
            rawDataThread = new Thread(ArchiveRawData);
            rawDataThread.Name = "GW_Trbo_RawData_" + Alias;
            rawDataThread.IsBackground = true;
            rawDataThread.Start();
            // One-shot timer with AutoReset false: it fires once, LossOfDataInterval ms after the
            // last restart, and marks the link down. With 60000, a minute of silence raises
            // OnLinkDown. LossOfDataInterval is read only here, so later changes do not reach a
            // running timer.
            lossOfDataTimer = new System.Timers.Timer(LossOfDataInterval);
            lossOfDataTimer.AutoReset = false;
            lossOfDataTimer.Elapsed += (s, e) => LinkUp = false;
            lossOfDataTimer.Start();
        }

        public virtual void Stop()
        {
            threadsRun = false;
            if (lossOfDataTimer != null)
            {
                lossOfDataTimer.Stop();
            }
            // Waits at most 1000 ms for each thread. The ISW loop sees the cleared flag after its
            // short wait unless SendISWPacket is still busy. A thread still running after the join
            // is not awaited further, and being a background thread it does not keep the process
            // alive.
            if (iswThread != null) iswThread.Join(1000);
            if (rawDataThread != null) rawDataThread.Join(1000);
        }

        /// <summary>
        /// Unlike Stop, this disposes the timer and nulls the field, so later ResetLossOfDataTimer
        /// calls skip it; then it disposes the ErrorHandler.
        /// </summary>
        public virtual void Dispose()
        {
            threadsRun = false;
            if (lossOfDataTimer != null)
            {
                lossOfDataTimer.Dispose();
                lossOfDataTimer = null;
            }
            ErrorHandler.Dispose();
        }

        /// <summary>
        /// ProcessIswQueue calls this only while LinkUp is true. Return true for success and false
        /// for failure. Set commandStatus to report a specific outcome, or leave it NONE to get
        /// SENT for true and INVALID_ISW for false.
        /// </summary>
        public abstract bool SendISWPacket(ISWPacketQueueObject iswpkt, ref ISWPacketQueueObject.Statuses commandStatus);

        /// <summary>Data came in: the link is up, and the loss-of-data timer starts again.</summary>
        public void ResetLossOfDataTimer()
        {
            LinkUp = true;
            // The local copy keeps a concurrent Dispose, which nulls the field, from turning the
            // check and the calls below into a null dereference.
            System.Timers.Timer timer = lossOfDataTimer;
            if (timer != null)
            {
                // Stop then Start restarts the countdown from the full interval. Calling Start on
                // a timer that is already running would keep its original deadline.
                timer.Stop();
                timer.Start();
            }
        }

        /// <summary>Takes the connection's settings (children of its "Connection" setting).</summary>
        public void SetConnectionSettings(ModuleSettingsHelper.Setting settings)
        {
            // Stored first because SettingInt and SettingBool read ConnectionSettings.
            ConnectionSettings = settings;
            Enabled = SettingBool("Enabled");
            IPAddress = settings.GetChildSettingValue("IPAddress") ?? string.Empty;
            Port = SettingInt("Port");
            LocalPort = SettingInt("LocalPort");
            WacnID = settings.GetChildSettingValue("WacnID") ?? string.Empty;
            string system = settings.GetChildSettingValue("SystemID");
            // A missing or empty value gives 0. Otherwise the text is read as hexadecimal ("1A2"
            // becomes 418), and text that is not hex makes Convert.ToUInt16 throw.
            SystemID = string.IsNullOrEmpty(system) ? (ushort)0 : Convert.ToUInt16(system, 16);
            ZoneID = SettingInt("ZoneID");
            SiteID = SettingInt("SiteID");
            ISWOnly = SettingBool("ISWOnly");
            // Not read from the settings: false only for ConnectPlus and true for every other
            // Source.
            ISWCapable = Source != Sources.ConnectPlus;
            OTALoggingEnabled = SettingBool("OTALogging");
            ReportLEPackets = SettingBool("ReportLEPackets");
            RDACOnlyConnection = SettingBool("RDAC");
            // The stored number is cast straight to the enum, so a missing entry gives the option
            // numbered 0 rather than keeping the field's initial DoNotArchive.
            RawDataOption = (RawDataArchiveOptions.Options)SettingInt("RawDataOption");
            // Only a positive value replaces the current one (6 by default); 0, a negative number
            // or a missing entry leaves it as it is.
            if (SettingInt("FirewallTimer") > 0)
            {
                FirewallTimer = SettingInt("FirewallTimer");
            }
            UseWirelineInterface = SettingBool("UseWirelineInterface");
            ConnectToSatellites = SettingBool("ConnectToSatellites");
            // Applied only when the entry is present, so an absent entry leaves R1_7 or whatever
            // was set before.
            if (!string.IsNullOrEmpty(settings.GetChildSettingValue("TrboProtocolVersion")))
            {
                TrboProtocolVersion = (IP.FirmwareVersion)SettingInt("TrboProtocolVersion");
            }
            Description = Alias + " (" + Source.ToString() + " " + IPAddress + ")";
        }

        /// <summary>
        /// TryParse leaves 0 for a missing, empty or non-numeric value, so every absent integer
        /// setting reads as 0.
        /// </summary>
        private int SettingInt(string name)
        {
            int value;
            int.TryParse(ConnectionSettings.GetChildSettingValue(name), out value);
            return value;
        }

        /// <summary>
        /// True only for text that parses to 1, such as "1" or " 1"; "true", "yes" or a missing
        /// entry read as false.
        /// </summary>
        private bool SettingBool(string name)
        {
            return SettingInt(name) == 1;
        }

        /// <summary>
        /// Looks up the licensed system by this connection's WacnID and the given system id and
        /// uses the first matching row. With no license info or no match it returns 0.
        /// </summary>
        public int RetrieveIdFormatOptionBySystemId(string systemId)
        {
            // as 007's SylaRenLicenseHelper reads it: the licensed system's "IdFormatOption" column
            System.Data.DataRow[] systems = LicenseInf == null ? null : LicenseInf.Resources.GetSystem(WacnID, systemId);
            if (systems == null || systems.Length == 0)
            {
                return 0; // f_Unknown
            }
            return Convert.ToInt32(systems[0]["IdFormatOption"]);
        }

        /// <summary>Resumes the call index from the connection's settings ("CallIndex"), when they hold one.</summary>
        public void GetCallIndex()
        {
            long index;
            // The stored index is taken only when settings exist, the value parses as a long and
            // it exceeds the current one. With CurrentCallIndex at 500, a stored 480 is ignored
            // and a stored 520 is taken.
            if (ConnectionSettings != null && long.TryParse(ConnectionSettings.GetChildSettingValue("CallIndex"), out index) && index > CurrentCallIndex)
            {
                CurrentCallIndex = index;
            }
        }

        /// <summary>Tells the alert module the state of this connection.</summary>
        public void SendConnectionStateNotification(GWEnumerations.ConnectionStates state)
        {
            // Without an outbound queue the notification is dropped without any error.
            if (GenericPacketsOut == null)
            {
                return;
            }
            TriggerPacket trigger = new TriggerPacket();
            trigger.Target = "GW_Alert";
            trigger.Add("Type", "Connection State Changed");
            trigger.Add("Connection State", ((int)state).ToString());
            trigger.Add("Source Connection", Alias);
            trigger.Add("Source Module", "GW_TRBO");
            trigger.Increment();
            GenericPacketsOut.Enqueue(trigger);
        }

        /// <summary>A new packet of this connection, with its system, zone and site.</summary>
        protected GenWatch3DataPacket CreatePacket(double oaTime, string equipment)
        {
            // Each identifying value is set twice, once as a packet field and once as a named
            // decoder setting. SystemID goes to the decoder as hex (418 becomes "1A2") to match
            // the configured text, while zone and site go as decimal.
            GenWatch3DataPacket apacket = new GenWatch3DataPacket();
            apacket.Increment();
            apacket.Namespace = "GW_TRBO";
            apacket.PacketType = "OSW";
            apacket.Source = "GW_TRBO";
            apacket.TimeStamp = oaTime;
            apacket.Decoder.SetPacketDateTime(oaTime);
            apacket.equipment = equipment;
            apacket.WacnID = WacnID;
            apacket.SystemID = SystemID;
            apacket.ZoneID = (ushort)ZoneID;
            apacket.SiteID = SiteID;
            apacket.IdFormatOption = IdFormatOption;
            apacket.Decoder.SetSettingByName("Wacn ID", WacnID);
            apacket.Decoder.SetSettingByName("System ID", SystemID.ToString("X"));
            apacket.Decoder.SetSettingByName("Zone ID", ZoneID.ToString());
            apacket.Decoder.SetSettingByName("Site ID", SiteID.ToString());
            apacket.Decoder.SetSettingByName("Equipment", equipment);
            apacket.Decoder.SetSettingByName("Connection", Alias);
            return apacket;
        }

        protected void SendPacket(GenWatch3DataPacket apacket)
        {
            // No null check here, unlike SendConnectionStateNotification, so this needs the queue
            // given to the constructor.
            GenericPacketsOut.Enqueue(apacket);
        }

        /// <summary>The command queue: each command goes to SendISWPacket, and its outcome out as an "ISP Status" packet.</summary>
        private void ProcessIswQueue()
        {
            while (threadsRun)
            {
                // A zero count after the wait, or a cleared flag, sends control back to the loop
                // test, which is how Stop ends this thread.
                if (iswpacketq.WaitforCount(25) == 0 || !threadsRun)
                {
                    continue;
                }
                // Any dequeued item that is not an ISWPacketQueueObject is dropped without a
                // status.
                ISWPacketQueueObject iswpkt = iswpacketq.Dequeue() as ISWPacketQueueObject;
                if (iswpkt == null)
                {
                    continue;
                }
                try
                {
                    // An abort removes the waiting data commands of its ID and produces no status
                    // packet of its own.
                    if (iswpkt.PacketType == ISWPacketQueueObject.Type.ABORT_TASK)
                    {
                        FlushIswPackets(iswpkt.ID);
                        continue;
                    }
                    ISWPacketQueueObject.Statuses status = ISWPacketQueueObject.Statuses.NONE;
                    // With the link down the command is not attempted; it is reported as LINK_DOWN
                    // and discarded.
                    if (!LinkUp)
                    {
                        status = ISWPacketQueueObject.Statuses.LINK_DOWN;
                    }
                    else if (SendISWPacket(iswpkt, ref status))
                    {
                        // Traced outcomes: link up, and SendISWPacket returns true without
                        // touching status, gives SENT. A false return without touching status
                        // gives INVALID_ISW. Any status the subclass set is kept in both cases.
                        if (status == ISWPacketQueueObject.Statuses.NONE) status = ISWPacketQueueObject.Statuses.SENT;
                    }
                    else if (status == ISWPacketQueueObject.Statuses.NONE)
                    {
                        status = ISWPacketQueueObject.Statuses.INVALID_ISW;
                    }
                    // Each command that reaches this line yields one status packet. An exception
                    // thrown earlier in the try yields none and is only logged.
                    GenericPacketsOut.Enqueue(iswpkt.GetIspStatusPacket(status));
                }
                catch (Exception exc)
                {
                    ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.TrboConnection", exc, string.Empty, SysLogPacket.SysLogLevels.Error);
                }
            }
        }

        /// <summary>Drops the waiting commands of one ID, each with a FLUSHED status.</summary>
        private void FlushIswPackets(int id)
        {
            // The queue is drained into an array and refilled while locked, so other code that
            // locks the same object waits until the refill ends. Kept items retain their relative
            // order.
            lock (iswpacketq)
            {
                object[] waiting = iswpacketq.ToArray();
                iswpacketq.Clear();
                foreach (ISWPacketQueueObject queued in waiting)
                {
                    // Only data-packet commands with the aborted ID are removed, each reported as
                    // FLUSHED and released. Other IDs and other command types go back in.
                    if (queued.ID == id && queued.PacketType == ISWPacketQueueObject.Type.GENWATCH3_DATA_PACKET)
                    {
                        GenericPacketsOut.Enqueue(queued.GetIspStatusPacket(ISWPacketQueueObject.Statuses.FLUSHED));
                        queued.Release();
                    }
                    else
                    {
                        iswpacketq.Enqueue(queued);
                    }
                }
            }
        }

        /// <summary>Writes the raw data the connection received to the day's log, as RawDataOption says.</summary>
        private void ArchiveRawData()
        {
            while (threadsRun)
            {
                if (rawdataq.WaitforCount(100) == 0)
                {
                    continue;
                }
                DataPacketObject data = rawdataq.Dequeue() as DataPacketObject;
                // The day count is recomputed for each item, so an option change applies at once.
                // A count of 0 means the item is dequeued and thrown away.
                int days = RawDataArchiveOptions.GetArchiveDaysFromRawDataArchiveOptions(RawDataOption);
                if (data == null || days == 0)
                {
                    continue;
                }
                try
                {
                    // Writes the bytes as hex under GW_Trbo\ plus Alias, each prefixed by its
                    // receive time with milliseconds (for example "14:03:07.125 "), kept for the
                    // option's number of days.
                    GWCommon.WriteDataToLogFile("GW_Trbo\\" + Alias, data.Buffer.ToArray(), data.ReceivedDT.ToString("HH:mm:ss.fff") + " ", days, GWCommon.LogDataFormats.Hex);
                }
                catch (Exception exc)
                {
                    ErrorHandler.LogError(MethodBase.GetCurrentMethod(), "GW_Trbo.TrboConnection", exc, string.Empty, SysLogPacket.SysLogLevels.Error);
                }
            }
        }
    }
}
