/*
 * The connection part of FitRSP25: its state, its settings from the licence's <Connection>
 * element, and its lifecycle. Start opens the chosen receiver: a serial RS-P25 receiver on the
 * saved COM port, or a Millennium radio (FitMillenniumConnection) whose received P25 packets
 * arrive on DataQ and whose raw TSBKs arrive on RawDataQ. DataMethod takes each item off DataQ,
 * decodes it with 009's P25 decoder into a SignallingPacket and hands it to
 * ProcessSignallingPacket (FitRSP25.cs), which queues the display packets on MessageQ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Xml.Linq;
using GenWatchHelper;
using GenWatchPacketClasses.Millennium;
using GenWatchTools.P25;
using GenWatchTools.Pearl;
using SylaRen.Helpers.Extensions;
using ModuleSettingsHelper = global::GenWatchHelper.ModuleSettingsHelper;

namespace SylaRen
{
    /// <summary>
    /// Manufacturer IDs of packets that use the standard opcodes: 0x00 and 0x01 (both standard).
    /// </summary>
    internal static class StandardMFID
    {
        internal const byte None = 0x00;
        internal const byte RFS = 0x01;
    }

    partial class FitRSP25
    {
        /// <summary>
        /// Bytes of one trunking signalling block; the raw record appends its time after them.
        /// </summary>
        private const int DATA_BLOCK_LENGTH = 12;
        /// <summary>
        /// Channel identifiers 0 to 15, learnt from identifier updates; "None" until then.
        /// </summary>
        private ChannelObject[] channels = new ChannelObject[16];
        private bool corruption;
        private Dictionary<int, List<int>> SuperGroups = new Dictionary<int, List<int>>();
        private CallObject BSICall;
        private object BSICallLock = new object();
        /// <summary>
        /// Keyed by talkgroup, the key of its call in currentCalls.
        /// </summary>
        private Hashtable currentCallGroups = new Hashtable();
        /// <summary>
        /// Filler packet type to the time it was last passed on.
        /// </summary>
        private Hashtable PacketThrottle = new Hashtable();
        private Dictionary<string, DateTime> currentEmergencies = new Dictionary<string, DateTime>();
        private int fReportedWACNInt;
        private ushort fReportedSystemShort;
        private string fReportedWACN;
        private string fReportedSystem;
        private int TACDETTBusy;
        private ushort sequence;
        private SerialPort Comport;
        private FitMillenniumConnection Millennium;
        private List<byte> serialFrame;
        private bool serialEscape;
        /// <summary>
        /// Names of deny and queue reason codes ("Deny"/"Queue" children keyed "WACN-SystemID");
        /// SylaRen has no settings database, so it holds none and reasons show by number.
        /// </summary>
        private ModuleSettingsHelper.Setting ReasonCodes = new ModuleSettingsHelper.Setting(0, 0);

        internal string RFSSID = string.Empty;
        internal string SiteID = string.Empty;
        internal bool DisableFillerPacketThrottle;
        internal ConnectionTypes ConnectionType;

        /// <summary>
        /// The calls in progress: the connection's call list (CurrentCallsQueue).
        /// </summary>
        private SortedList<string, ICallObject> currentCalls
        {
            get { return CurrentCalls; }
        }

        private string ReportedWACN
        {
            get { return fReportedWACN; }
            set { fReportedWACN = value; fReportedWACNInt = string.IsNullOrEmpty(value) ? 0 : value.HexToInt(); }
        }

        private string ReportedSystem
        {
            get { return fReportedSystem; }
            set { fReportedSystem = value; fReportedSystemShort = string.IsNullOrEmpty(value) ? (ushort)0 : Convert.ToUInt16(value.HexToInt()); }
        }

        private string ReportedRFSS;
        private string ReportedSite;

        internal FitRSP25(XElement connection, ISylaRenPropertiesProvider propertiesProvider)
            : base(connection, propertiesProvider)
        {
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i] = new ChannelObject { source = "None" };
            }
            TACDETTBusy = TACDETT;
            ConnectionType = (ConnectionTypes)GWEnumerations.EnumValueOf(_propertiesProvider.GetSetting(SylaRenSetting.Connection, "Serial"), typeof(ConnectionTypes));
        }

        protected override void GetSettings()
        {
            base.GetSettings();
            RFSSID = SettingsXML.SafeGetElementString("RFSSID", "0");
            SiteID = SettingsXML.SafeGetElementString("SiteID", "0");
            DisableFillerPacketThrottle = Convert.ToBoolean(SettingsXML.SafeGetElementString("DisableFillerPacketThrottle", "False"));
        }

        internal override void Start()
        {
            Stop();
            _rawDataFilePath = FitHelper.GetDataDirectory() + "\\P25\\" + WACNID + "\\" + SystemID.ToString("x");
            base.Start();
            if (ConnectionType == ConnectionTypes.Millennium)
            {
                Millennium = CreateMillenniumConnection();
                Millennium.Start();
                LogInfo("Millennium Connection Started (" + Millennium.MillenniumDeviceType + " " + Millennium.HostName + ").");
            }
            else
            {
                string port = _propertiesProvider.GetSetting(SylaRenSetting.Comport);
                try
                {
                    Comport = new SerialPort(port);
                    Comport.DataReceived += Comport_DataReceived;
                    Comport.ErrorReceived += Comport_ErrorReceived;
                    Comport.Open();
                    LogInfo("RSP25 Connection Started on " + port + ".");
                }
                catch (Exception ex)
                {
                    LogError("Unable to open " + port + ": " + ex.Message);
                    Comport = null;
                }
            }
        }

        internal override void Stop()
        {
            if (Millennium != null)
            {
                Millennium.Stop();
                Millennium = null;
                LogInfo("Millennium Connection Stopped.");
            }
            if (Comport != null)
            {
                Comport.DataReceived -= Comport_DataReceived;
                Comport.ErrorReceived -= Comport_ErrorReceived;
                try { Comport.Close(); } catch (Exception) { }
                Comport = null;
                LogInfo("RSP25 Connection Stopped.");
            }
            base.Stop();
        }

        /// <summary>
        /// An RSP25Packet from the Millennium radio carries its network ID and one block. The
        /// serial receiver sends Pearl frames (SOP, origin, destination, opcode, subcode, data,
        /// checksum, EOP; SOP, EOP and ESC inside escaped as ESC 00/01/02); a Report OSP Data frame
        /// (08/12) holds a block-type byte, the network ID and the block, as NID.GetDemoBytes lays
        /// it out. Each such block is archived raw and decoded; other frames are passed over.
        /// </summary>
        internal override void DataMethod()
        {
            object item = DataQ.Dequeue();
            RSP25Packet rspPacket = item as RSP25Packet;
            if (rspPacket != null)
            {
                SignallingPacket sp = new SignallingPacket(rspPacket.rdaBytes());
                sp.Timestamp = rspPacket.Timestamp;
                DecodeAndProcess(sp);
                return;
            }

            byte[] bytes = item as byte[];
            if (bytes == null) return;
            foreach (byte b in bytes)
            {
                if (b == (byte)DecodingType.SOP)
                {
                    serialFrame = new List<byte>();
                    serialEscape = false;
                }
                else if (serialFrame == null)
                {
                    // bytes before the first start of frame
                }
                else if (b == (byte)DecodingType.EOP)
                {
                    ProcessSerialFrame(serialFrame);
                    serialFrame = null;
                }
                else if (b == (byte)DecodingType.ESC)
                {
                    serialEscape = true;
                }
                else
                {
                    byte value = b;
                    if (serialEscape)
                    {
                        value = b == (byte)DecodingType.ESCSOP ? (byte)DecodingType.SOP : b == (byte)DecodingType.ESCEOP ? (byte)DecodingType.EOP : (byte)DecodingType.ESC;
                        serialEscape = false;
                    }
                    serialFrame.Add(value);
                }
            }
        }

        /// <summary>
        /// frame: origin, destination, opcode, subcode, data, checksum (unescaped).
        /// </summary>
        private void ProcessSerialFrame(List<byte> frame)
        {
            const int HEADER_LENGTH = 4;
            if (frame.Count < HEADER_LENGTH + 2 || frame[2] != (byte)OpcodeType.System_Ops_Command || frame[3] != (byte)GenWatchTools.Pearl.System_Ops_Command.System_Ops_CommandType.REPORT_OSP_DATA) return;
            byte[] rdaBytes = frame.GetRange(HEADER_LENGTH + 1, frame.Count - HEADER_LENGTH - 2).ToArray();
            DateTime received = DateTime.Now;

            DataPacketObject packetOb = new DataPacketObject { Count = rdaBytes.Length, receivedDT = received };
            for (int x = 0; x < rdaBytes.Length && x < packetOb.buffer.Length; x++)
            {
                packetOb.buffer[x] = rdaBytes[x];
            }
            RawDataQ.Enqueue(packetOb);

            SignallingPacket sp = new SignallingPacket(rdaBytes);
            sp.Timestamp = received;
            DecodeAndProcess(sp);
        }

        private void DecodeAndProcess(SignallingPacket sp)
        {
            if (sp.Corrupt || !(sp.DataUnit is TrunkingPacket))
            {
                LogError("Received data that is not a trunking signalling packet.");
                return;
            }
            try
            {
                sp.Decode();
                ProcessSignallingPacket(ref sp);
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
            }
        }

        internal override void Dispose()
        {
            base.Dispose();
            if (Millennium != null)
            {
                Millennium.Dispose();
            }
        }

        /// <summary>
        /// The radio's settings come from the licence's connection element (as 007's licence
        /// helper writes them); the XTL radio is found among the dial-up devices, the APX modem
        /// is reached at HostName.
        /// </summary>
        private FitMillenniumConnection CreateMillenniumConnection()
        {
            FitMillenniumConnection millennium = new FitMillenniumConnection(ref RawDataQ, ref DataQ, ref MessageQ);
            millennium.MillenniumDeviceType = Convert.ToBoolean(SettingValue("APXModem", "False"))
                ? FitMillenniumConnection.MillenniumDeviceTypes.APX : FitMillenniumConnection.MillenniumDeviceTypes.XTL;
            millennium.HostName = SettingValue("HostName", string.Empty);
            millennium.SocketPort = Convert.ToInt32(SettingValue("SocketPort", "8001"));
            if (millennium.MillenniumDeviceType == FitMillenniumConnection.MillenniumDeviceTypes.XTL)
            {
                millennium.XTLDeviceName = GetNeXTLDeviceName();
                millennium.devicelost += delegate { LogError("The XTL radio is not among the dial-up devices (Motorola XTL Series Mobile Radio)."); };
            }
            millennium.IncrementStepSizeRx = SettingEnum<IChannelInitialization.RangeIncrementStepSizes>("Increment_Step_Size_RX");
            millennium.IncrementStepSizeTx = SettingEnum<IChannelInitialization.RangeIncrementStepSizes>("Increment_Step_Size_TX");
            millennium.RangeFrequencyRx = SettingEnum<IChannelInitialization.RangeFrequencies>("Range_Frequency_RX");
            millennium.RangeFrequencyTx = SettingEnum<IChannelInitialization.RangeFrequencies>("Range_Frequency_TX");
            millennium.SystemDeviationRx = SettingEnum<IChannelInitialization.RangeSystemDeviations>("System_Deviation_RX");
            millennium.SystemDeviationTx = SettingEnum<IChannelInitialization.RangeSystemDeviations>("System_Deviation_TX");
            millennium.Modulation = SettingEnum<IChannelInitialization.ModulationTypes>("Modulation");
            millennium.IfFilter = SettingEnum<IChannelInitialization.IfFilterSettings>("IF_Filter");
            millennium.ChannelBandwidthRx = SettingEnum<IChannelInitialization.ChannelBandwidths>("Channel_Bandwidth_RX");
            millennium.ChannelBandwidthTx = SettingEnum<IChannelInitialization.ChannelBandwidths>("Channel_Bandwidth_TX");
            millennium.ControlChannel1Tx = SettingDouble("Control_Channel_1_TX");
            millennium.ControlChannel1Rx = SettingDouble("Control_Channel_1_RX");
            millennium.ControlChannel2Tx = SettingDouble("Control_Channel_2_TX");
            millennium.ControlChannel2Rx = SettingDouble("Control_Channel_2_RX");
            millennium.ControlChannel3Tx = SettingDouble("Control_Channel_3_TX");
            millennium.ControlChannel3Rx = SettingDouble("Control_Channel_3_RX");
            millennium.ControlChannel4Tx = SettingDouble("Control_Channel_4_TX");
            millennium.ControlChannel4Rx = SettingDouble("Control_Channel_4_RX");
            return millennium;
        }

        private string SettingValue(string name, string defaultValue)
        {
            string value = SettingsXML.SafeGetElementString(name, defaultValue);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// A member's number or name; an empty setting gives the first member.
        /// </summary>
        private T SettingEnum<T>(string name)
        {
            string value = SettingValue(name, string.Empty);
            return string.IsNullOrEmpty(value) ? default(T) : (T)Enum.Parse(typeof(T), value, true);
        }

        private double SettingDouble(string name)
        {
            return Convert.ToDouble(SettingValue(name, "0"), CultureInfo.InvariantCulture);
        }
    }
}
