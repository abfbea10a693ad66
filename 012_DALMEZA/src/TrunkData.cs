/*
 * Decodes further one- and few-byte fields of trunking messages into small serializable objects,
 * each of which can add its values to a NameValueCollection for display. A channel-type code
 * expands into access type, bandwidth, slot count and vocoder; five bytes of packed digits become
 * a dialled number; a service-options byte splits into flags and a priority; an opcode byte is
 * named by searching several opcode enums; and a status pair joins two status values. The types do
 * not call one another, except that ChannelTypeClass hands its bandwidth entry to BandwidthClass
 * and StatusClass builds on StatusValueClass.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Resources;
using System.Text;
using DALMEZA; 
using DALMEZA.TrunkingMultiBlock.Inbound;



namespace DALMEZA
{

    /// <summary>
    /// Expands a channel-type code into four properties set once by the constructor; the setters
    /// let callers change them afterwards.
    /// </summary>
    [Serializable]
    public class ChannelTypeClass
    {
        AccessTypes fAccessType;
        BandwidthClass fBandwidth; 
        int fSlots;
        VocoderTypes fVocoder;

        public AccessTypes AccessType
        {
            get { return fAccessType; }
            set { fAccessType = value; }
        }

        public BandwidthClass Bandwidth
        {
            get { return fBandwidth; }
            set { fBandwidth = value; }
        }

        public int Slots
        {
            get { return fSlots; }
            set { fSlots = value; }
        }

        public VocoderTypes Vocoder
        {
            get { return fVocoder; }
            set { fVocoder = value; }
        }

        /// <summary>
        /// Codes 0x00 to 0x05 each select a fixed combination; any other code falls to default and
        /// gets the same values as 0x00, so an unknown code cannot be told apart from 0x00 after
        /// construction. Example: 0x04 gives Tdma, 25 kHz, 4 slots and HalfRate.
        /// </summary>
        public ChannelTypeClass(byte b)
        {
            switch (b)
            {
                case 0x00:
                    fAccessType = AccessTypes.Fdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_12_5_Khz);
                    fSlots = 1;
                    fVocoder = VocoderTypes.HalfRate;
                    break;
                case 0x01:
                    fAccessType = AccessTypes.Fdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_12_5_Khz);
                    fSlots = 1;
                    fVocoder = VocoderTypes.FullRate;
                    break;
                case 0x02:
                    fAccessType = AccessTypes.Fdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_6_25_Khz);
                    fSlots = 1;
                    fVocoder = VocoderTypes.HalfRate;
                    break;
                case 0x03:
                    fAccessType = AccessTypes.Tdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_12_5_Khz);
                    fSlots = 2;
                    fVocoder = VocoderTypes.HalfRate;
                    break;
                case 0x04:
                    fAccessType = AccessTypes.Tdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_25_Khz);
                    fSlots = 4;
                    fVocoder = VocoderTypes.HalfRate;
                    break;
                case 0x05:
                    fAccessType = AccessTypes.Tdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_12_5_Khz);
                    fSlots = 2;
                    fVocoder = VocoderTypes.HalfRateHd8pskSimulcast;
                    break;
                default:
                    fAccessType = AccessTypes.Fdma;
                    fBandwidth = new BandwidthClass(BandwidthClass.BandwidthTypes.Bw_12_5_Khz);
                    fSlots = 1;
                    fVocoder = VocoderTypes.HalfRate;
                    break;
            }
        }
        /// <summary>
        /// Relies on Bandwidth being non-null, since its entry comes from BandwidthClass.GetFields;
        /// setting the Bandwidth property to null makes this throw NullReferenceException.
        /// </summary>
        public void GetFields(System.Collections.Specialized.NameValueCollection fields)
        {
            fields.Add("Access Type", fAccessType.ToString());
            fBandwidth.GetFields(fields);
            fields.Add("Slot Count", fSlots.ToString());
            fields.Add("Vocoder", fVocoder.ToString());
        }
    }

    /// <summary>
    /// Holds a dialled number packed two digits per byte in five bytes, giving up to ten digits;
    /// the first digit of each pair is the byte's high nibble.
    /// </summary>
    [Serializable]
    public class PstnDigitsClass
    {
        /// <summary>
        /// Always holds exactly five entries, filled by the constructor, so the octet indexes 0 to
        /// 4 used by the digit properties stay in range.
        /// </summary>
        List<byte> digits;

        public int Digit1
        {
            get
            {
                return GetMSbDigit(0);
            }
        }

        public int Digit2
        {
            get
            {
                return GetLSbDigit(0);
            }
        }

        public int Digit3
        {
            get
            {
                return GetMSbDigit(1);
            }
        }

        public int Digit4
        {
            get
            {
                return GetLSbDigit(1);
            }
        }

        public int Digit5
        {
            get
            {
                return GetMSbDigit(2);
            }
        }

        public int Digit6
        {
            get
            {
                return GetLSbDigit(2);
            }
        }

        public int Digit7
        {
            get
            {
                return GetMSbDigit(3);
            }
        }

        public int Digit8
        {
            get
            {
                return GetLSbDigit(3);
            }
        }

        public int Digit9
        {
            get
            {
                return GetMSbDigit(4);
            }
        }

        public int Digit10
        {
            get
            {
                return GetLSbDigit(4);
            }
        }




        /// <summary>
        /// Returns the high nibble, 0 to 15; GetLSbDigit returns the low nibble the same way.
        /// </summary>
        int GetMSbDigit(int octet)
        {
            return digits[octet] >> 4;
        }

        int GetLSbDigit(int octet)
        {
            return digits[octet] & 0x0f;
        }

        /// <summary>
        /// Concatenates Digit1 to Digit10 in order and drops any nibble above 9 wherever it occurs,
        /// not only at the end. Example: bytes 0x55,0x51,0x2F,0xFF,0xFF give 5,5,5,1,2 followed by
        /// five nibbles of 15, so the result is 55512; if every nibble exceeds 9 the result is
        /// empty.
        /// </summary>
        public string Digits
        {
            get
            {
                String sta = String.Empty;

                if (Digit1 <= 9)
                    sta += Digit1;
                if (Digit2 <= 9)
                    sta += Digit2;
                if (Digit3 <= 9)
                    sta += Digit3;
                if (Digit4 <= 9)
                    sta += Digit4;
                if (Digit5 <= 9)
                    sta += Digit5;
                if (Digit6 <= 9)
                    sta += Digit6;
                if (Digit7 <= 9)
                    sta += Digit7;
                if (Digit8 <= 9)
                    sta += Digit8;
                if (Digit9 <= 9)
                    sta += Digit9;
                if (Digit10 <= 9)
                    sta += Digit10;

                return sta;
            }
        }

        /// <summary>
        /// Stores the bytes in argument order, so digits12 supplies Digit1 and Digit2.
        /// </summary>
        public PstnDigitsClass(byte digits12, byte digits34, byte digits56, byte digits78, byte digits910)
        {
            digits = new List<byte>();

            digits.Add(digits12);
            digits.Add(digits34);
            digits.Add(digits56);
            digits.Add(digits78);
            digits.Add(digits910);
        }

        /// <summary>
        /// Always adds a Reserved entry of 1 before the digit string, whatever the bytes hold.
        /// </summary>
        public void GetFields(System.Collections.Specialized.NameValueCollection fields)
        {
            fields.Add("Reserved", "1");
            fields.Add("Digits", Digits);
        }
    }

    /// <summary>
    /// Decodes a service-options byte: the top five bits become flags and the low three a priority
    /// level from 0 to 7, every value of which is a named member of PriorityLevelType.
    /// </summary>
    [Serializable]
    public class ServiceOptionsClass
    {
        public enum PriorityLevelType : byte
        {
            Highest = 0x07,
            Higher = 0x06,
            High = 0x05,
            Default=0x04,
            Low = 0x03,
            Lower = 0x02,
            Lowest = 0x01,
            None = 0x00
        }

        [Flags]
        public enum ServiceOptionsFlags: byte
        {
            Reserved = 0x08,
            PacketMode = 0x10,
            FullDuplex = 0x20,
            Protected = 0x40,
            Emergency = 0x80
        }

        ServiceOptionsFlags fServiceOptions;

        public ServiceOptionsFlags ServiceOptions
        {
            get
            {
                return fServiceOptions;
            }
        }

        PriorityLevelType fPriorityLevel;

        public PriorityLevelType PriorityLevel
        {
            get
            {
                return fPriorityLevel;
            }
        }

        /// <summary>
        /// Example: 0x84 gives flags 0x80 (Emergency only) and priority 4, Default; 0x0F gives the
        /// Reserved flag and priority 7, Highest.
        /// </summary>
        public ServiceOptionsClass(byte b)
        {
            fServiceOptions = (ServiceOptionsFlags)(b & 0xF8);
            fPriorityLevel = (PriorityLevelType)(b & 0x07);
        }

        public bool Emergency
        {
            get
            {
                return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Emergency) == (byte)ServiceOptionsFlags.Emergency);
            }
        }

        public bool FullDuplex
        {
            get
            {
                return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.FullDuplex) == (byte)ServiceOptionsFlags.FullDuplex);
            }
        }

        public bool PacketMode
        {
            get
            {
                return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.PacketMode) == (byte)ServiceOptionsFlags.PacketMode);
            }
        }

        public bool Protected
        {
            get
            {
                return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Protected) == (byte)ServiceOptionsFlags.Protected);
            }
        }

        public bool Reserved
        {
            get
            {
                return (((byte)ServiceOptions & (byte)ServiceOptionsFlags.Reserved) == (byte)ServiceOptionsFlags.Reserved);
            }
        }

        /// <summary>
        /// Priority is written as its number, not its name; as in DataServiceOptionsClass, exactly
        /// one duplex entry is always added and the other flags only when set.
        /// </summary>
        public void GetFields(System.Collections.Specialized.NameValueCollection fields)
        {
            fields.Add("Priority Level", ((byte)PriorityLevel).ToString());
            if (Emergency)
            {
                fields.Add("Emergency", "1");
            }
            if (FullDuplex)
            {
                fields.Add("Full Duplex", "1");
            }
            else
            {
                fields.Add("Half Duplex", "1");
            }
            if (PacketMode)
            {
                fields.Add("Packet Mode", "1");
            }
            if (Protected)
            {
                fields.Add("Protected", "1");
            }
            if (Reserved)
            {
                fields.Add("Reserved", "1");
            }
        }
    }

    /// <summary>
    /// Wraps an opcode byte and names it for display; equality and hashing use the byte alone.
    /// </summary>
    [Serializable]
    public class ServiceTypeClass
    {
        byte fOpCode;

        public byte OpCode
        {
            get
            {
                return fOpCode;
            }
        }

        /// <summary>
        /// Tries four opcode enums in a fixed order, inbound then outbound single-block, then
        /// inbound then outbound multi-block, and returns the first defined name. A byte defined in
        /// more than one enum always gets the name from the earliest, and a byte in none gives
        /// Unkown.
        /// </summary>
        public string OpCodeString
        {
            get
            {
                if (Enum.IsDefined(typeof(DALMEZA.TrunkingSingleBlock.InboundTrunkingSingleBlockOpcode), fOpCode))
                {
                    return ((DALMEZA.TrunkingSingleBlock.InboundTrunkingSingleBlockOpcode)fOpCode).ToString();
                }
                if (Enum.IsDefined(typeof(DALMEZA.TrunkingSingleBlock.OutboundTrunkingSingleBlockOpcode), fOpCode))
                {
                    return ((DALMEZA.TrunkingSingleBlock.OutboundTrunkingSingleBlockOpcode)fOpCode).ToString();
                }
                if (Enum.IsDefined(typeof(DALMEZA.TrunkingMultiBlock.Inbound.InboundTrunkingMultiBlockOpcode), fOpCode))
                {
                    return ((DALMEZA.TrunkingMultiBlock.Inbound.InboundTrunkingMultiBlockOpcode)fOpCode).ToString();
                }
                if (Enum.IsDefined(typeof(DALMEZA.TrunkingMultiBlock.OutboundTrunkingMultiBlockOpcode), fOpCode))
                {
                    return ((DALMEZA.TrunkingMultiBlock.OutboundTrunkingMultiBlockOpcode)fOpCode).ToString();
                }

                return "Unkown";
            }
        }

        public ServiceTypeClass(byte byte1)
        {
            fOpCode = byte1;
        }

        public override bool Equals(object obj)
        {
            ServiceTypeClass s = obj as ServiceTypeClass;
            if (s == null)
                return false;
            return fOpCode.Equals(s.OpCode);
        }

        public override int GetHashCode()
        {
            return fOpCode.GetHashCode();
        }

        /// <summary>
        /// Formats the name followed by the decimal code in parentheses, e.g. Unkown(200) for a
        /// byte found in no enum.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}({1})", OpCodeString, fOpCode);
        }
    }

    /// <summary>
    /// Pairs a user status and a unit status, one byte each, which the constructor always builds
    /// into StatusValueClass objects, so neither is ever null.
    /// </summary>
    [Serializable]
    public class StatusClass
    {
        StatusValueClass fUser;
        StatusValueClass fUnit;

        public StatusValueClass User
        {
            get
            {
                return fUser;
            }
        }

        public StatusValueClass Unit
        {
            get
            {
                return fUnit;
            }
        }

        /// <summary>
        /// Places the user value in the upper bits and the unit value in the low eight, e.g. user 3
        /// and unit 5 give 0x0305, which is 773.
        /// </summary>
        public int Status
        {
            get
            {
                return (fUser.Status << 8) | fUnit.Status;
            }
        }

        public StatusClass(byte byte1, byte byte2)
        {
            fUser =  new StatusValueClass(byte1);
            fUnit = new StatusValueClass(byte2);
        }

        public override bool Equals(object obj)
        {
            StatusClass s = obj as StatusClass;
            if (s == null)
                return false;
            return fUser.Equals(s.fUser) && fUnit.Equals(s.fUnit);
        }

        /// <summary>
        /// Multiplies the two part hashes, so swapping user and unit gives the same hash; Equals
        /// still tells such pairs apart.
        /// </summary>
        public override int GetHashCode()
        {
            return fUser.GetHashCode()*fUnit.GetHashCode();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Status ");
            sb.Append("(User=");

            sb.Append(fUser.ToString());
            sb.Append(", Unit=");
            sb.Append(fUnit.ToString());
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// System Status appears only when the user part reports System; the Status entry repeats
        /// the user value, not the combined Status property.
        /// </summary>
        public void AddFields(NameValueCollection fields)
        {
            if (fUser.System)
            {
                fields.Add("System Status", "1");
            }

            fields.Add("User Status", fUser.Status.ToString());
            fields.Add("Unit Status", fUnit.Status.ToString());
            fields.Add("Status", fUser.Status.ToString());

        }
    }
}
