/*
 * Holds the state of one radio-network peer and converts it to and from a NameValueCollection of
 * string fields. GetFields writes each value under a fixed key, and SetFields reads the same keys
 * back, so the output of one can be fed to the other. The public "...Set" flags are raised by the
 * setters of the enum-valued properties; GetFields writes those properties only when their flag is
 * raised, which tells an assigned first enum member apart from an unassigned default. SetFields
 * goes through the same setters, so the flags also follow what was read. PeerType derives a
 * category from the boolean role fields, RadioID and Status. The constructors allocate the
 * fixed-size arrays that SetFields later fills by index.
 */
namespace GenWatchHelper
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Net;
    using System.Text;

    public class RepeaterObject
    {
        public string ConnectionName;
        public string ConnectionType;

        public string WacnId;
        public string SystemId;

        public int ZoneId;
        public int SiteId;

        public bool isRepeater;
        public bool isMaster;
        public bool isDataRevert;
        public bool isRdacCapable;
        public bool isMnis;
        public bool isThirdPartyApplication;

        /// <summary>
        /// Allocated with two entries by both constructors; SetFields replaces the whole array, so
        /// its length afterwards follows the number of '|' parts read.
        /// </summary>
        private string[] _wideAreaSlot;

        private long _radioID;
        private string _radioAlias;

        /// <summary>
        /// Raised by the SignalingMode setter and not cleared anywhere in this class; Analog is the
        /// enum's zero value, so without this flag an unassigned mode would look like Analog.
        /// </summary>
        public bool SignalingModeSet = false;
        private SignalingModes _signalingMode;

        /// <summary>
        /// Two slots from the constructors; SetFields writes into this existing array by position
        /// rather than replacing it, so stored RSSI text must have no more parts than there are
        /// slots.
        /// </summary>
        private float[] _RSSI;

        private uint _rxFrequency;
        private uint _txFrequency;
        private string _channelAlias;

        private IPEndPoint _endPoint;

        private string _firmwareVersion;
        private string _codeplugVersion;

        public bool TransmitPowerLevelSet = false;
        private TransmitPowerLevels _transmitPowerLevel;

        public bool EnabledSet = false;
        private EnabledStates _enabled;

        public bool KnockdownSet = false;
        private KnockdownStates _knockdown;

        public bool LockedSet = false;
        private LockedStates _locked;

        public bool RepeatModeSet = false;
        private RepeatStates _repeatMode;

        /// <summary>
        /// Raised by the Status setter; until then _status keeps its initializer Unknown and
        /// GetFields omits the "Status" key.
        /// </summary>
        public bool StatusSet = false;

        /// <summary>
        /// Sized to the number of AlarmNames members, which is 38, while the member values run 0 to
        /// 26 and then 30 to 40, so array positions and enum values match only up to
        /// IncorrectCodeplugForMTR2000PA.
        /// </summary>
        private bool[] _alarmStates;

        /// <summary>
        /// Concatenates the five identifiers with '-': WACN "A1", system "B2", zone 3, site 4 and
        /// radio 100 give "A1-B2-3-4-100". A null WacnId or SystemId becomes an empty segment,
        /// because string concatenation treats null as empty.
        /// </summary>
        public string MapKey
        {
            get
            {
                return WacnId + "-" + SystemId + "-" + ZoneId + "-" +
                    SiteId + "-" + RadioID;
            }
        }

        public string[] WideAreaSlot
        {
            get { return _wideAreaSlot; }
            set { _wideAreaSlot = value; }
        }

        public long RadioID
        {
            get { return _radioID; }
            set { _radioID = value; }
        }
        public string RadioAlias
        {
            get { return _radioAlias; }
            set { _radioAlias = value; }
        }
        public SignalingModes SignalingMode
        {
            get { return _signalingMode; }
            // The flag is raised before the value is stored; assigning the same value again still
            // counts as set.
            set
            {
                SignalingModeSet = true;
                _signalingMode = value;
            }
        }
        public float[] RSSI
        {
            get { return _RSSI; }
            set { _RSSI = value; }
        }
        public uint RxFrequency
        {
            get { return _rxFrequency; }
            set { _rxFrequency = value; }
        }
        public uint TxFrequency
        {
            get => _txFrequency;
            set => _txFrequency = value;
        }
        public string ChannelAlias
        {
            get => _channelAlias;
            set => _channelAlias = value;
        }
        public IPEndPoint EndPoint
        {
            get => _endPoint;
            set => _endPoint = value;
        }
        public string FirmwareVersion
        {
            get => _firmwareVersion;
            set => _firmwareVersion = value;
        }
        public string CodeplugVersion
        {
            get => _codeplugVersion;
            set => _codeplugVersion = value;
        }
        public TransmitPowerLevels TransmitPowerLevel
        {
            get => _transmitPowerLevel;
            set
            {
                TransmitPowerLevelSet = true;
                _transmitPowerLevel = value;
            }
        }
        public EnabledStates Enabled
        {
            get => _enabled;
            set
            {
                EnabledSet = true;
                _enabled = value;
            }
        }
        public KnockdownStates Knockdown
        {
            get => _knockdown;
            set
            {
                KnockdownSet = true;
                _knockdown = value;
            }
        }
        public LockedStates Locked
        {
            get => _locked;
            set
            {
                LockedSet = true;
                _locked = value;
            }
        }
        public RepeatStates RepeatMode
        {
            get => _repeatMode;
            set
            {
                RepeatModeSet = true;
                _repeatMode = value;
            }
        }
        /// <summary>
        /// Unknown is the starting state, and SetFields has no branch that maps text back to
        /// Unknown.
        /// </summary>
        private PeerStatuses _status = PeerStatuses.Unknown;
        public PeerStatuses Status
        {
            get => _status;
            set
            {
                StatusSet = true;
                _status = value;
            }
        }
        public bool[] AlarmStates
        {
            get => _alarmStates;
            set => _alarmStates = value;
        }
        /// <summary>
        /// The explicit values 0 and 3 do not reach the field collection; GetFields writes the
        /// member name and SetFields matches "High" or "Low".
        /// </summary>
        public enum TransmitPowerLevels { Low = 0, High = 3 }
        public enum EnabledStates { Enabled, Disabled }
        public enum KnockdownStates { Knockdown, Repeat }
        public enum LockedStates { Locked, Unlocked }
        public enum RepeatStates { NormalRepeat, HibernateRepeat }
        public enum SignalingModes { Analog, Digital }
        public enum PeerStatuses { Disabled, Enabled, KnockedDown, Locked, Disconnected, Unknown }
        /// <summary>
        /// ReferenceIncompatibility is pinned to 30, so values 27 to 29 are unused and the members
        /// after it count on from 31 up to RxRevision at 40.
        /// </summary>
        public enum AlarmNames
        {
            Unknown,
            TxFail,
            RxFail,
            Overheat,
            PowerOutFail,
            FanFail,
            PA_EEPROMCorruptionType1,
            PA_EEPROMCorruptionType2,
            PA_EEPROMCorruptionType3,
            ExciterEEPROMCorruptionType1,
            ExciterEEPROMCorruptionType2,
            ExciterEEPROMCorruptionType3,
            ReceiverEEPROMCorruptionType1,
            ReceiverEEPROMCorruptionType2,
            ReceiverEEPROMCorruptionType3,
            Reserved,
            PA_VoltageAlarmType1,
            PA_VoltageAlarmType2,
            PA_VoltageAlarmType3,
            VSWR_AlarmType1,
            VSWR_AlarmType2,
            TxPowerAlarmType1,
            TxPowerAlarmType2,
            TxPowerAlarmType3,
            InteroperabilityBetweenExciterAndPA,
            IncorrectCarrierFrequency,
            IncorrectCodeplugForMTR2000PA,
            ReferenceIncompatibility = 30,
            ExciterDriverAmpAlarm,
            ExciterFinalAmpAlarm,
            EightVoltSupplyAlarm,
            TenVoltSupplyAlarm,
            RFPowerControlAlarm,
            PAGainAlarm,
            ExternalCirculatorTemp,
            PARevision,
            ExciterRevision,
            RxRevision
        }
        /// <summary>
        /// The Description texts are display names; nothing in this class reads them, and GetFields
        /// writes no peer type at all.
        /// </summary>
        public enum PeerTypes
        {
            [System.ComponentModel.Description("Other")]
            Other,
            [System.ComponentModel.Description("Master")]
            Master,
            [System.ComponentModel.Description("Repeater")]
            Repeater,
            [System.ComponentModel.Description("Data Revert")]
            DataRevert,
            [System.ComponentModel.Description("MNIS")]
            Mnis,
            [System.ComponentModel.Description("Virtual Peer")]
            VirtualPeer,
            [System.ComponentModel.Description("Application")]
            Application
        }
        public PeerTypes PeerType
        {
            // The checks run in order and the first match wins: a peer with both isMnis and
            // isMaster set reports Mnis. A data-revert peer counts as DataRevert only while Status
            // is Enabled, otherwise it falls through to the later checks. RadioID 0 is tested
            // before isRepeater, so a repeater with ID 0 reports VirtualPeer.
            get
            {
                PeerTypes p = PeerTypes.Other;
                if (isMnis)
                    p = PeerTypes.Mnis;
                else if (isMaster)
                    p = PeerTypes.Master;
                else if (isDataRevert && Status == PeerStatuses.Enabled)
                    p = PeerTypes.DataRevert;
                else if (isThirdPartyApplication)
                    p = PeerTypes.Application;
                else if (RadioID == 0)
                    p = PeerTypes.VirtualPeer;
                else if (isRepeater)
                    p = PeerTypes.Repeater;
                return p;
            }
        }
        public RepeaterObject()
        {
            // These allocations are needed because SetFields writes RSSI and AlarmStates by index
            // and would fail on null arrays; the identity fields stay null or zero.
            _RSSI = new float[2];
            _wideAreaSlot = new string[2];
            _alarmStates = new bool[Enum.GetValues(typeof(AlarmNames)).Length];
        }
        public RepeaterObject(string wacnid, string systemid, int zoneid, int siteid, int peerid, string connectionname)
        {
            WacnId = wacnid;
            SystemId = systemid;
            ZoneId = zoneid;
            SiteId = siteid;
            // The int peer ID is widened to the long RadioID.
            RadioID = peerid;
            ConnectionName = connectionname;
            _RSSI = new float[2];
            _wideAreaSlot = new string[2];
            _alarmStates = new bool[Enum.GetValues(typeof(AlarmNames)).Length];
        }
        public NameValueCollection GetFields()
        {
            // String fields are skipped when null, while the zone, site, ID and every role flag
            // are always written; the booleans go out as "1" or "0", which is what SetFields
            // compares against.
            NameValueCollection fields = new NameValueCollection();

            if (ConnectionName != null)
                fields.Add("Connection Name", ConnectionName);
            if (ConnectionType != null)
                fields.Add("Connection Type", ConnectionType);

            if (WacnId != null)
                fields.Add("WACN ID", WacnId);

            if (SystemId != null)
                fields.Add("System ID", SystemId);

            fields.Add("Zone ID", ZoneId.ToString());

            fields.Add("Site ID", SiteId.ToString());

            fields.Add("Is Repeater", isRepeater ? "1" : "0");

            fields.Add("Is Master", isMaster ? "1" : "0");

            fields.Add("Is MNIS", isMnis ? "1" : "0");

            fields.Add("Is Data Revert", isDataRevert ? "1" : "0");

            fields.Add("Is Application", isThirdPartyApplication ? "1" : "0");

            fields.Add("Is RDAC Capable", isRdacCapable ? "1" : "0");

            fields.Add("ID", RadioID.ToString());

            if (EndPoint != null)
                fields.Add("IP Endpoint", EndPoint.ToString());

            if (StatusSet)
                fields.Add("Status", Status.ToString());

            // Entries are joined with '|'; a null entry appends nothing, so {"A", null} becomes
            // "A|" and reads back as {"A", ""}.
            if (WideAreaSlot != null)
            {
                StringBuilder sb = new StringBuilder();
                for (int i=0; i< WideAreaSlot.Length; i++)
                {
                    if (i > 0)
                        sb.Append("|");
                    sb.Append(WideAreaSlot[i]);
                }
                fields.Add("WideAreaSlot", sb.ToString());
            }
            // Alias, radio details and alarms are written only for a peer that is both a repeater
            // and RDAC capable; for any other peer these keys are absent, and SetFields then
            // leaves the matching properties of the receiving object as they are.
            if (isRepeater&&isRdacCapable)
            {
                if (!string.IsNullOrEmpty(RadioAlias))
                    fields.Add("Alias", RadioAlias);
                
                if (SignalingModeSet)
                    fields.Add("Signaling Mode", SignalingMode.ToString());

                if (RSSI != null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < RSSI.Length; i++)
                    {
                        if (i > 0)
                            sb.Append("|");
                        // A float is formatted with the current culture, and Convert.ToSingle in
                        // SetFields parses with the current culture, so the text reads back
                        // correctly when both sides use the same culture.
                        sb.Append(RSSI[i]);
                    }
                    fields.Add("RSSI", sb.ToString());
                }
                // Both frequencies are written even when zero, unlike the string fields, which are
                // skipped when empty.
                fields.Add("Rx Frequency", RxFrequency.ToString());

                fields.Add("Tx Frequency", TxFrequency.ToString());
                
                if (!string.IsNullOrEmpty(ChannelAlias))
                    fields.Add("Channel Alias", ChannelAlias);

                if (!string.IsNullOrEmpty(FirmwareVersion))
                    fields.Add("Firmware Version", FirmwareVersion);
                
                if (!string.IsNullOrEmpty(CodeplugVersion))
                    fields.Add("Codeplug Version", CodeplugVersion);

                if (TransmitPowerLevelSet)
                    fields.Add("Transmit Power Level", TransmitPowerLevel.ToString());

                if (EnabledSet)
                    fields.Add("Enabled", Enabled.ToString());

                if (KnockdownSet)
                    fields.Add("Knockdown", Knockdown.ToString());

                if (LockedSet)
                    fields.Add("Locked", Locked.ToString());

                if (RepeatModeSet)
                    fields.Add("Repeat Mode", RepeatMode.ToString());

                if (AlarmStates != null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < AlarmStates.Length; i++)
                    {
                        if (i > 0)
                            sb.Append("|");
                        // bool.ToString yields "True" or "False"; SetFields treats any part that
                        // StringCompare matches to "True" as raised and any other part as clear.
                        sb.Append(AlarmStates[i]);
                    }
                    fields.Add("Alarm States", sb.ToString());
                }
            }
            return fields;
        }
        /// <summary>
        /// Each key is applied only when present, so a partial collection updates only those
        /// properties and leaves the rest unchanged. Numeric keys go through Convert, which throws
        /// FormatException for text that is not a number, including an empty string.
        /// </summary>
        public void SetFields(NameValueCollection fields)
        {
            if (fields["Connection Name"] != null)
                ConnectionName = fields["Connection Name"];

            if (fields["Connection Type"] != null)
                ConnectionType = fields["Connection Type"];

            if (fields["WACN ID"] != null)
                WacnId = fields["WACN ID"];

            if (fields["System ID"] != null)
                SystemId = fields["System ID"];

            if (fields["Zone ID"] != null)
                ZoneId = Convert.ToInt32(fields["Zone ID"]);

            if (fields["Site ID"] != null)
                SiteId = Convert.ToInt32(fields["Site ID"]);

            // Any value other than exactly "1", such as "true" or "0", sets the flag to false.
            if (fields["Is Repeater"] != null)
                isRepeater = fields["Is Repeater"] == "1";

            if (fields["Is Master"] != null)
                isMaster = fields["Is Master"] == "1";

            if (fields["Is MNIS"] != null)
                isMnis = fields["Is MNIS"] == "1";

            if (fields["Is Data Revert"] != null)
                isDataRevert = fields["Is Data Revert"] == "1";

            if (fields["Is Application"] != null)
                isThirdPartyApplication = fields["Is Application"] == "1";

            if (fields["Is RDAC Capable"] != null)
                isRdacCapable = fields["Is RDAC Capable"] == "1";

            if (fields["ID"] != null)
                RadioID = Convert.ToInt64(fields["ID"]);

            if (fields["Alias"] != null)
                RadioAlias = fields["Alias"];

            if (fields["Signaling Mode"] != null)
            {
                // Text that matches neither name leaves both SignalingMode and SignalingModeSet
                // unchanged.
                string val = fields["Signaling Mode"];
                if (GWCommon.StringCompare(val, "Digital"))
                    SignalingMode = SignalingModes.Digital;
                else if (GWCommon.StringCompare(val, "Analog"))
                    SignalingMode = SignalingModes.Analog;
            }
            if (fields["RSSI"] != null)
            {
                // "-71.5|-80" stores -71.5 in RSSI[0] and -80 in RSSI[1]; a single part updates
                // only RSSI[0] and leaves RSSI[1] as it was.
                string[] rssi = fields["RSSI"].Split('|');
                for (int i = 0; i < rssi.Length; i++)
                    RSSI[i] = Convert.ToSingle(rssi[i]);
            }
            if (fields["WideAreaSlot"] != null)
            {
                // Replacing the array means "A|B|C" yields three slots even though the
                // constructors allocate two.
                string[] was = fields["WideAreaSlot"].Split('|');
                WideAreaSlot = was;
            }
            if (fields["Rx Frequency"] != null)
                RxFrequency = Convert.ToUInt32(fields["Rx Frequency"]);

            if (fields["Tx Frequency"] != null)
                TxFrequency = Convert.ToUInt32(fields["Tx Frequency"]);

            if (fields["Channel Alias"] != null)
                ChannelAlias = fields["Channel Alias"];

            if (fields["IP Endpoint"] != null)
            {
                string ipepChars = fields["IP Endpoint"];
                string[] endpoint = ipepChars.Split(':');
                EndPoint = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(endpoint[0]), Convert.ToInt32(endpoint[1]));
            }
            // Unlike the other strings, the version keys use IsNullOrEmpty, so an empty value
            // keeps the current version instead of clearing it.
            if (!string.IsNullOrEmpty(fields["Firmware Version"]))
                FirmwareVersion = fields["Firmware Version"];

            if (!string.IsNullOrEmpty(fields["Codeplug Version"]))
                CodeplugVersion = fields["Codeplug Version"];

            // Only the two member names are recognised; other text leaves TransmitPowerLevel and
            // its flag untouched.
            if (fields["Transmit Power Level"] != null)
            {
                string propName = fields["Transmit Power Level"];
                if (GWCommon.StringCompare(propName, "High"))
                    TransmitPowerLevel = TransmitPowerLevels.High;
                else if (GWCommon.StringCompare(propName, "Low"))
                    TransmitPowerLevel = TransmitPowerLevels.Low;
            }
            // The states are matched by member name, the same text the enum's ToString produced in
            // GetFields.
            if (!string.IsNullOrEmpty(fields["Enabled"]))
            {
                if (GWCommon.StringCompare(fields["Enabled"], "Enabled"))
                    Enabled = EnabledStates.Enabled;
                else if (GWCommon.StringCompare(fields["Enabled"], "Disabled"))
                    Enabled = EnabledStates.Disabled;
            }
            if (!string.IsNullOrEmpty(fields["Knockdown"]))
            {
                if (GWCommon.StringCompare(fields["Knockdown"], "Knockdown"))
                    Knockdown = KnockdownStates.Knockdown;
                else if (GWCommon.StringCompare(fields["Knockdown"], "Repeat"))
                    Knockdown = KnockdownStates.Repeat;
            }
            if (!string.IsNullOrEmpty(fields["Locked"]))
            {
                if (GWCommon.StringCompare(fields["Locked"], "Locked"))
                    Locked = LockedStates.Locked;
                else if (GWCommon.StringCompare(fields["Locked"], "Unlocked"))
                    Locked = LockedStates.Unlocked;
            }
            if (!string.IsNullOrEmpty(fields["Repeat Mode"]))
            {
                if (GWCommon.StringCompare(fields["Repeat Mode"], "HibernateRepeat"))
                    RepeatMode = RepeatStates.HibernateRepeat;
                else if (GWCommon.StringCompare(fields["Repeat Mode"], "NormalRepeat"))
                    RepeatMode = RepeatStates.NormalRepeat;
            }
            // "Unknown", the one member name that GetFields can write and this chain does not
            // list, leaves Status and StatusSet as they were.
            if (!string.IsNullOrEmpty(fields["Status"]))
            {
                if (GWCommon.StringCompare(fields["Status"], "Enabled"))
                    Status = PeerStatuses.Enabled;
                else if (GWCommon.StringCompare(fields["Status"], "Disabled"))
                    Status = PeerStatuses.Disabled;
                else if (GWCommon.StringCompare(fields["Status"], "KnockedDown"))
                    Status = PeerStatuses.KnockedDown;
                else if (GWCommon.StringCompare(fields["Status"], "Locked"))
                    Status = PeerStatuses.Locked;
                else if (GWCommon.StringCompare(fields["Status"], "Disconnected"))
                    Status = PeerStatuses.Disconnected;
            }
            if (fields["Alarm States"] != null)
            {
                // Parts are written into the existing array from index 0, so "False|True" sets the
                // first two entries and leaves the rest as they were; more parts than the array's
                // 38 entries would run past its end.
                string[] alarms = fields["Alarm States"].Split('|');
                for (int i=0; i< alarms.Length; i++)
                    AlarmStates[i] = GWCommon.StringCompare(alarms[i], "True");
            }
        }
    }
}
