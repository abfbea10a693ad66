/*
 * Typed values for the fields of DIP messages, each converting between the text used on the wire
 * and a typed value. Address sorts a digit string into a unit-or-group, PSTN or PABX address and
 * rebuilds it through DipString. Data percent-decodes incoming text and percent-encodes outgoing
 * text. Each remaining class wraps one enum: a string constructor parses a single letter or an
 * integer, an enum constructor builds an outgoing value, and DipString writes it back. These enum
 * wrappers turn empty or unparseable input into Na or None rather than throwing.
 */
using System;
using System.Xml.Serialization;

namespace DorneFen.Packets.Tn9400.ComplexTypes
{
    /// <summary>
    /// One address from a DIP message. Type decides how Prefix and Ident are read and how DipString
    /// formats them. The fields are set only in the private constructor and have no setters, so an
    /// Address cannot change after it is created.
    /// </summary>
    public class Address
    {
        public enum Types { UnitOrGroup, Pstn, Pabx }

        /// <summary>
        /// For UnitOrGroup this is the three-digit prefix. For a PABX address that UnknownAddress
        /// built from a number starting with 0, it is the digit count. In every other case it is 0.
        /// </summary>
        int mPrefix;
        int mIdent;
        Types mType;

        public int Prefix { get { return mPrefix; } }
        public int Ident { get { return mIdent; } }
        public Types Type { get { return mType; } }

        /// <summary>
        /// Rebuilds the wire form from Type, Prefix and Ident. Both numbers are ints, so leading
        /// zeros come back only through the padding in each format.
        /// </summary>
        public string DipString
        {
            get
            {
                // format the output string
                string ret = string.Empty;
                switch (Type)
                {
                    case Types.UnitOrGroup:
                        // Starts with 1, then the prefix padded to at least three digits and the
                        // ident to at least four. Prefix 12 with ident 345 gives "10120345".
                        ret = string.Format("1{0:D3}{1:D4}", Prefix, Ident);
                        break;
                    case Types.Pstn:
                        // Writes a leading 0, then the ident with no padding. Ident 123456789
                        // gives "0123456789"; any further zeros that followed the first 0 in the
                        // parsed text are not restored.
                        ret = string.Format("0{0}", Ident);
                        break;
                    // From UnknownAddress, "01234" gives Ident 1234 and Prefix 5, so "D5" pads it
                    // back to "01234". PabxAddress sets Prefix 0, so ident 1234 is written as
                    // "1234".
                    case Types.Pabx:
                        // Prefix holds the digit count of a PABX address that starts with 0.
                        ret = Ident.ToString("D" + Prefix);
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// Private, so the static factories are the only way to create an Address.
        /// </summary>
        Address(Types type, int prefix, int ident)
        {
            mType = type;
            mPrefix = prefix;
            mIdent = ident;
        }

        /// <summary>
        /// There is no range check here. A prefix above 999 or an ident above 9999 still formats,
        /// but DipString then grows past eight characters.
        /// </summary>
        public static Address UnitOrGroupAddress(int prefix, int ident)
        {
            return new Address(Types.UnitOrGroup, prefix, ident);
        }

        /// <summary>
        /// Skips the first character, reads characters 1–3 as the prefix and 4–7 as the ident, so
        /// "10120345" gives prefix 12 and ident 345. A string shorter than eight characters makes
        /// Substring throw ArgumentOutOfRangeException, and non-digits make Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public static Address UnitOrGroupAddress(string dipUnitOrGroupAddress)
        {
            return UnitOrGroupAddress(
                Convert.ToInt32(dipUnitOrGroupAddress.Substring(1, 3)),
                Convert.ToInt32(dipUnitOrGroupAddress.Substring(4, 4)));
        }

        /// <summary>
        /// Prefix is 0 and unused here; DipString puts the leading 0 back in front of the ident.
        /// </summary>
        public static Address PstnAddress(int ident)
        {
            return new Address(Types.Pstn, 0, ident);
        }

        /// <summary>
        /// With Prefix 0, DipString writes the ident with no zero padding.
        /// </summary>
        public static Address PabxAddress(int ident)
        {
            return new Address(Types.Pabx, 0, ident);
        }

        /// <summary>
        /// Classifies a digit string by its first digit and its length, testing the rules in this
        /// order. It returns null when no rule matches.
        /// </summary>
        public static Address UnknownAddress(string address)
        {
            // Only the first character is parsed here. An empty string makes Substring throw, and
            // a non-digit first character makes Convert.ToInt32 throw FormatException.
            int firstDigit = Convert.ToInt32(address.Substring(0, 1));
            // For example, "10120345" gives prefix 12 and ident 345. A string starting with 1 of
            // any other length falls through to the length checks below.
            if (firstDigit == 1 && address.Length == 8)
                return Address.UnitOrGroupAddress(
                    Convert.ToInt32(address.Substring(1, 3)),
                    Convert.ToInt32(address.Substring(4, 4)));
            else if (firstDigit == 0)
            {
                // A leading 0 with five to seven characters is PABX, with the length kept in
                // Prefix: "01234" gives Ident 1234 and Prefix 5. Any other length is PSTN, so
                // "0123456789" gives Ident 123456789. A value above Int32.MaxValue makes
                // Convert.ToInt32 throw OverflowException.
                if (address.Length >= 5 && address.Length <= 7)
                    return new Address(Types.Pabx, address.Length, Convert.ToInt32(address));
                else
                    return Address.PstnAddress(Convert.ToInt32(address));
            }
            else if (address.Length == 1)
            {
                if (firstDigit == 0) return Address.PabxAddress(Convert.ToInt32(address));
            }
            else if (address.Length == 4)
            {
                // Four digits starting with 1–8 are PABX, so "1234" gives Ident 1234 and DipString
                // "1234". "9123" returns null.
                if (firstDigit >= 1 && firstDigit <= 8) return Address.PabxAddress(Convert.ToInt32(address));
            }
            else if (address.Length >= 5 && address.Length <= 7)
            {
                // Five to seven digits starting with 7 or 8 are PABX, for example "712345".
                // "612345" returns null.
                if (firstDigit == 0 ||
                    firstDigit == 7 ||
                    firstDigit == 8) return Address.PabxAddress(Convert.ToInt32(address));
            }
            else if (address.Length >= 8 && address.Length <= 9)
            {
                // Eight or nine digits starting with 7 or 8 are PABX, for example "80001234". An
                // eight-digit string starting with 1 never gets here, because the first rule takes
                // it.
                if (firstDigit == 7 ||
                    firstDigit == 8) return Address.PabxAddress(Convert.ToInt32(address));
            }
            // Reached by any input that no rule accepts, such as "9", "12345" or a nine-digit
            // number starting with 1.
            return null;
        }
    }

    // CALL_ID = A unique identification of a call instance. This contains a number in the range 0-32767
    public class CallId
    {
        /// <summary>
        /// The call number. The constructor limits it to 0–32767, the lower half of the UInt16
        /// range.
        /// </summary>
        public UInt16 Value;

        /// <summary>
        /// Returns the DIPString of Call Id, which is the same as the string representation of its Value
        /// </summary>
        public string DipString { get { return Value.ToString(); } }

        /// <summary>
        /// UInt16 already rules out negatives, so only the upper bound needs a check: 32767 is
        /// accepted and 40000 throws OverflowException.
        /// </summary>
        public CallId(UInt16 value)
        {
            if (value > 32767) throw new System.OverflowException("Call Id value must be in range 0-32,767");
            Value = value;
        }
    }

    // DATA = Alphanumeric data addressed to a DIP client
    public class Data
    {
        /// <summary>
        /// The decoded text. DipString re-encodes this value through EncodeData; DecodedBytes is
        /// not used for that.
        /// </summary>
        public string DecodedValue;
        public System.Collections.Generic.List<byte> DecodedBytes; // multiple %xx hex values that can't make up a string directly but will make up characters
        public string DipString { get { return Data.EncodeData(DecodedValue); } } // encode outgoing data

        public Data(string value, bool valueIsEncoded)
        {
            // Created before decoding, because DecodeData appends to it; the plain-text branch
            // then replaces it.
            DecodedBytes = new System.Collections.Generic.List<byte>();
            if (valueIsEncoded) DecodeData(value);
            else
            {
                DecodedValue = value;
                // Copies the UTF-16 code units in memory order, two bytes per character, so "A"
                // becomes 41 00 on a little-endian machine.
                byte[] bytes = new byte[value.Length * sizeof(char)];
                System.Buffer.BlockCopy(value.ToCharArray(), 0, bytes, 0, bytes.Length);
                DecodedBytes = new System.Collections.Generic.List<byte>(bytes);
            }
        }

        /// <summary>
        /// Walks the encoded text one token at a time. A letter, digit or '+' takes one character,
        /// and a %xx escape takes three. For example, "Hi+%21" gives DecodedValue "Hi !" and
        /// DecodedBytes [0x21].
        /// </summary>
        void DecodeData(string value)
        {
            System.Text.StringBuilder ret = new System.Text.StringBuilder();

            // needs breaking into characters
            System.Text.StringBuilder eValue = new System.Text.StringBuilder(value);
            while (eValue.Length > 0)
            {
                string c = eValue.ToString().Substring(0, 1);
                // Matches only ASCII letters and digits, so letters such as é must arrive as %xx
                // escapes.
                if (System.Text.RegularExpressions.Regex.IsMatch(c, "[a-zA-Z0-9]"))
                {
                    ret.Append(c);
                    eValue = eValue.Remove(0, 1);
                }
                else if (c == "+")
                {
                    ret.Append(" ");
                    eValue = eValue.Remove(0, 1);
                }
                else if (c == "%")
                {
                    // Reads the two characters after '%' as hex. Fewer than two left makes
                    // Substring throw ArgumentOutOfRangeException, and non-hex characters make
                    // Convert.ToInt32 throw FormatException.
                    string hexValue = eValue.ToString().Substring(1, 2);
                    int i = Convert.ToInt32(hexValue, 16);
                    // Each escape becomes one char with that code. So the UTF-8 sequence
                    // "%e2%82%ac" yields three chars in DecodedValue, and DecodedBytes gets E2 82
                    // AC.
                    char h = (char)i;
                    ret.Append(h);
                    // Only escaped bytes are recorded here. Letters, digits and '+' appear in
                    // DecodedValue but not in DecodedBytes.
                    DecodedBytes.Add((byte)i);
                    eValue = eValue.Remove(0, 3);
                }
                else
                {
                    // Any other unescaped character, such as '.' or '-', rejects the whole value.
                    throw new InvalidCastException("Value does not follow DIP data type standards.");
                }
            }
            DecodedValue = ret.ToString();
        }

        /// <summary>
        /// ASCII letters and digits pass through and a space becomes '+'. Chars with code 255 or
        /// below become one %xx of their code, and higher chars become one %xx per UTF-8 byte. So
        /// "a b!é€" gives "a+b%21%e9%e2%82%ac". A null input gives an empty string.
        /// </summary>
        public static string EncodeData(string valueToEncode)
        {
            System.Text.StringBuilder ret = new System.Text.StringBuilder();
            System.Text.StringBuilder vte = new System.Text.StringBuilder(valueToEncode);

            while (vte.Length > 0)
            {
                string c = vte.ToString().Substring(0, 1);
                if (System.Text.RegularExpressions.Regex.IsMatch(c, "[a-zA-Z0-9]"))
                {
                    ret.Append(c);
                }
                else if (c == " ")
                {
                    ret.Append("+");
                }
                else if (c[0] > 255)
                {
                    // A high surrogate followed by its low surrogate is encoded as one code point,
                    // which is four UTF-8 bytes; any other char is encoded alone.
                    int len = (vte.Length > 1 && char.IsSurrogatePair(c[0], vte[1])) ? 2 : 1;
                    foreach (byte b in System.Text.Encoding.UTF8.GetBytes(vte.ToString(0, len)))
                        ret.Append(string.Format("%{0}", b.ToString("x2")));
                    // Removes len - 1 chars here because the Remove after the if chain always
                    // takes off one more, so a surrogate pair uses up both of its chars.
                    vte = vte.Remove(0, len - 1);
                }
                else
                {
                    // Uses the char code itself in lowercase hex, not its UTF-8 bytes: '!' (0x21)
                    // gives "%21" and 'é' gives "%e9".
                    string hexValue = Convert.ToUInt16(c[0]).ToString("x2");
                    hexValue = string.Format("%{0}", hexValue);
                    ret.Append(hexValue);
                }
                // This single removal advances past the char just handled on every path.
                vte = vte.Remove(0, 1);
            }
            return ret.ToString();
        }
    }

    // CALL_MODIFIER = This describes the nature of a call request.  This field only exists if the call request was received from the Gateway.
    public class CallModifier
    {
        public enum CallModifiers { None, Broadcast, DispatcherIncluded, DualSlotPacketData }
        /// <summary>
        /// Private, so the modifier can only be read back through DipString.
        /// </summary>
        CallModifiers Value;

        public string DipString
        {
            get
            {
                // The reverse of the string constructor. None has no letter, so it writes an empty
                // string.
                switch (Value)
                {
                    case CallModifiers.Broadcast:
                        return "b";
                    case CallModifiers.DispatcherIncluded:
                        return "i";
                    case CallModifiers.DualSlotPacketData:
                        return "d";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Matches one letter exactly and with case. Anything else, including null or "B", becomes
        /// None.
        /// </summary>
        public CallModifier(string value)
        {
            switch (value)
            {
                case "b":
                    Value = CallModifiers.Broadcast;
                    break;
                case "i":
                    Value = CallModifiers.DispatcherIncluded;
                    break;
                case "d":
                    Value = CallModifiers.DualSlotPacketData;
                    break;
                default:
                    Value = CallModifiers.None;
                    break;
            }
        }

        public CallModifier(CallModifiers value)
        {
            Value = value;
        }
    }

    // PRIORITY = In some cases, a call may be "preemptive". This means that the current calls should be cleared for the transaction to proceed. In a conflict situation, a preemptive call may be lower than, equal to, or higher than the current calls. The following "priorities" are defined for the preemptive calls. These have no real meaning outside of the Terrestrial Trunked Network.
    public class Priority
    {
        /// <summary>
        /// The wire codes are the enum values themselves, and Na (-1) marks an absent priority.
        /// </summary>
        public enum Priorities { Na = -1, Normal = 0, High = 50, Emergency = 100 }
        public Priorities Value;

        /// <summary>
        /// Writes the numeric code, so High gives "50" and Na gives "-1".
        /// </summary>
        public string DipString { get { return ((int)Value).ToString(); } }

        /// <summary>
        /// Empty or non-numeric text gives Na. Any integer is cast directly, so "100" gives
        /// Emergency, and an undefined code such as "7" is kept as 7 and written back as "7".
        /// </summary>
        public Priority(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = Priorities.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (Priorities)priorityValue;
                else Value = Priorities.Na;
            }
        }

        public Priority(Priorities value)
        {
            Value = value;
        }
    }

    // CALL_TYPE = Characterisic of the type of facility being requested
    public class CallType
    {
        /// <summary>
        /// Each value maps to one wire letter in both directions. None is the fallback and has no
        /// letter.
        /// </summary>
        public enum CallTypes { None, Speech, NonPresecribedData, Ascii, BinaryData, BcdData, BasicRegrouping, PcCharData, DynamicRegrouping, Status, RawMptData }
        public CallTypes Value;

        public string DipString
        {
            get
            {
                // The letters do not follow enum order: BasicRegrouping is "d" and
                // DynamicRegrouping is "g". This switch and the constructor's switch must stay
                // mirror images for values to round-trip.
                switch (Value)
                {
                    case CallTypes.Ascii:
                        return "a";
                    case CallTypes.BasicRegrouping:
                        return "d";
                    case CallTypes.BcdData:
                        return "c";
                    case CallTypes.BinaryData:
                        return "b";
                    case CallTypes.DynamicRegrouping:
                        return "g";
                    case CallTypes.NonPresecribedData:
                        return "n";
                    case CallTypes.PcCharData:
                        return "p";
                    case CallTypes.RawMptData:
                        return "r";
                    case CallTypes.Speech:
                        return "s";
                    case CallTypes.Status:
                        return "t";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Case-sensitive, so "S" or null falls to None.
        /// </summary>
        public CallType(string value)
        {
            switch (value)
            {
                case "a":
                    Value = CallTypes.Ascii;
                    break;
                case "d":
                    Value = CallTypes.BasicRegrouping;
                    break;
                case "c":
                    Value = CallTypes.BcdData;
                    break;
                case "b":
                    Value = CallTypes.BinaryData;
                    break;
                case "g":
                    Value = CallTypes.DynamicRegrouping;
                    break;
                case "n":
                    Value = CallTypes.NonPresecribedData;
                    break;
                case "p":
                    Value = CallTypes.PcCharData;
                    break;
                case "r":
                    Value = CallTypes.RawMptData;
                    break;
                case "s":
                    Value = CallTypes.Speech;
                    break;
                case "t":
                    Value = CallTypes.Status;
                    break;
                default:
                    Value = CallTypes.None;
                    break;
            }
        }

        public CallType(CallTypes value)
        {
            Value = value;
        }
    }

    // CLOSE_REASON = This "reason code" describes the action or event that has caused a call to be then closed
    public class CloseReason
    {
        /// <summary>
        /// Codes count up from 0 in declaration order, so "4" parses to Complete and Unknown is 12.
        /// Inserting a member would shift every code after it.
        /// </summary>
        public enum CloseReasons { Na = -1, TeBusy, SystemBusy, NoAnswer, NotFound, Complete, Preempted, TimeOut, Inactive, CallBack, UnsupportedRequest, InvalidCall, Amalgamated, Unknown }
        public CloseReasons Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        /// <summary>
        /// Empty or non-numeric text gives Na. Any integer is cast as it is, so "20" is kept and
        /// written back as "20".
        /// </summary>
        public CloseReason(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = CloseReasons.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (CloseReasons)priorityValue;
                else Value = CloseReasons.Na;
            }
        }

        public CloseReason(CloseReasons value)
        {
            Value = value;
        }
    }

    // WAIT_REASON = This "reason code" describes an event that holds up call progress (i.e. queuing)
    public class WaitReason
    {
        /// <summary>
        /// On the wire, TeBusy is 0, SystemBusy 1, Ringing 2 and Unknown 3; Na is -1.
        /// </summary>
        public enum WaitReasons { Na = -1, TeBusy, SystemBusy, Ringing, Unknown }
        public WaitReasons Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public WaitReason(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = WaitReasons.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (WaitReasons)priorityValue;
                else Value = WaitReasons.Na;
            }
        }

        public WaitReason(WaitReasons value)
        {
            Value = value;
        }
    }

    // ACTIVITY_TYPE = Indication of the status of a MS. The default activity type is Active
    public class ActivityType
    {
        /// <summary>
        /// Active is code 0 and Inactive is 1; Na writes "-1".
        /// </summary>
        public enum ActivityTypes { Na = -1, Active, Inactive }
        public ActivityTypes Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public ActivityType(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = ActivityTypes.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (ActivityTypes)priorityValue;
                else Value = ActivityTypes.Na;
            }
        }

        public ActivityType(ActivityTypes value)
        {
            Value = value;
        }
    }

    // DATA_RATE = Bit rate of data connection. This is defined as a percentage of the total bit rate of a time slot. The default data rate is 100%
    public class DataRate
    {
        /// <summary>
        /// The values are the percentages themselves, so "75" parses to ThreeQuarterRate and
        /// DipString writes "75".
        /// </summary>
        public enum DataRates { Na = -1, HalfRate = 50, ThreeQuarterRate = 75, OneRate = 100 }
        public DataRates Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public DataRate(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = DataRates.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (DataRates)priorityValue;
                else Value = DataRates.Na;
            }
        }

        public DataRate(DataRates value)
        {
            Value = value;
        }
    }

    // DATA_TYPE = Different classifications of data
    public class DataType
    {
        /// <summary>
        /// Na is 0 here rather than -1, which is also the field's default value.
        /// </summary>
        public enum DataTypes { Na = 0, RawShortData = 1, UnconfirmedIpData = 2, ConfirmedIpData = 3 }
        public DataTypes Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        /// <summary>
        /// Empty text sets Na directly. Non-numeric text leaves Value at its default of 0, which is
        /// also Na, so both cases write "0".
        /// </summary>
        public DataType(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = DataTypes.Na;
            else
            {
                int priorityValue = -2;
                if (Int32.TryParse(value, out priorityValue)) Value = (DataTypes)priorityValue;
            }
        }

        public DataType(DataTypes value)
        {
            Value = value;
        }
    }

    // RESULT_CODE = Result code for MS login or logout attempt
    public class ResultCode
    {
        /// <summary>
        /// LoginOk is 0, and the failure codes run from 1 to 7 in declaration order.
        /// </summary>
        public enum ResultCodes { Na = -1, LoginOk, FailedNoLoginAddress, FailedInvalidLoginAddress, FailedAlreadyConnected, FailedConfigurationError, FailedCodecNotSupported, FailedNoGatewayAvailable, FailedInvalidPriority }
        public ResultCodes Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public ResultCode(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = ResultCodes.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (ResultCodes)priorityValue;
                else Value = ResultCodes.Na;
            }
        }

        public ResultCode(ResultCodes value)
        {
            Value = value;
        }
    }

    // PROTOCOL_VERSION = The version of the DIP protocol implemented in the Gateway
    public class ProtocolVersion
    {
        /// <summary>
        /// Each code equals the version number, so "3" parses to v3.
        /// </summary>
        public enum ProtocolVersions { Na = -1, v2 = 2, v3 = 3 }
        public ProtocolVersions Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public ProtocolVersion(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = ProtocolVersions.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (ProtocolVersions)priorityValue;
                else Value = ProtocolVersions.Na;
            }
        }

        public ProtocolVersion(ProtocolVersions value)
        {
            Value = value;
        }
    }

    // CODEC_TYPE = This is the type of codec that will be used to encode/decode the audio stream. If no codec type is specified by the MS or infrastructure, Analog will be used
    public class CodecType
    {
        /// <summary>
        /// Analog is 0 and G711uLaw is 1. Na, which empty input produces, writes "-1".
        /// </summary>
        public enum CodecTypes { Na = -1, Analog = 0, G711uLaw = 1 }
        public CodecTypes Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public CodecType(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = CodecTypes.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (CodecTypes)priorityValue;
                else Value = CodecTypes.Na;
            }
        }

        public CodecType(CodecTypes value)
        {
            Value = value;
        }
    }

    // CONNECT = Request to connect or disconnect audio stream
    public class Connect
    {
        /// <summary>
        /// Parsing compares without regard to case, but DipString always writes lowercase.
        /// </summary>
        public enum ConnectTypes { Na = -1, ConnectAudio, DisconnectAudio }
        public ConnectTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case ConnectTypes.ConnectAudio:
                        ret = "c";
                        break;
                    case ConnectTypes.DisconnectAudio:
                        ret = "d";
                        break;
                }
                return ret;
            }
        }

        /// <summary>
        /// string.Compare accepts null, so a null value reaches the final else and becomes Na,
        /// whose DipString is empty.
        /// </summary>
        public Connect(string value)
        {
            if (string.Compare(value, "c", true) == 0) Value = ConnectTypes.ConnectAudio;
            else if (string.Compare(value, "d", true) == 0) Value = ConnectTypes.DisconnectAudio;
            else Value = ConnectTypes.Na;
        }

        public Connect(ConnectTypes value)
        {
            Value = value;
        }
    }

    // DIVERT_REQUEST_TYPE
    public class DivertRequestType
    {
        /// <summary>
        /// The letters are a, c and s, matched without case, so "A" gives ActivateForSpeechAndData.
        /// </summary>
        public enum DivertRequestTypes { Na = -1, ActivateForSpeechAndData, Cancel, StatusRequest }
        public DivertRequestTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case DivertRequestTypes.ActivateForSpeechAndData:
                        ret = "a";
                        break;
                    case DivertRequestTypes.Cancel:
                        ret = "c";
                        break;
                    case DivertRequestTypes.StatusRequest:
                        ret = "s";
                        break;
                }
                return ret;
            }
        }

        public DivertRequestType(string value)
        {
            if (string.Compare(value, "a", true) == 0) Value = DivertRequestTypes.ActivateForSpeechAndData;
            else if (string.Compare(value, "c", true) == 0) Value = DivertRequestTypes.Cancel;
            else if (string.Compare(value, "s", true) == 0) Value = DivertRequestTypes.StatusRequest;
            else Value = DivertRequestTypes.Na;
        }

        public DivertRequestType(DivertRequestTypes value)
        {
            Value = value;
        }
    }

    // DIVERT_TYPE
    public class DivertType
    {
        /// <summary>
        /// Standard is "s" and Redirect is "r"; Na writes an empty string.
        /// </summary>
        public enum DivertTypes { Na = -1, Standard, Redirect }
        public DivertTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case DivertTypes.Standard:
                        ret = "s";
                        break;
                    case DivertTypes.Redirect:
                        ret = "r";
                        break;
                }
                return ret;
            }
        }

        public DivertType(string value)
        {
            if (string.Compare(value, "s", true) == 0) Value = DivertTypes.Standard;
            else if (string.Compare(value, "r", true) == 0) Value = DivertTypes.Redirect;
            else Value = DivertTypes.Na;
        }

        public DivertType(DivertTypes value)
        {
            Value = value;
        }
    }

    // REGISTER_GROUP_COMMAND_TYPE = The type of registration or de-registration which is being commanded. The possible values are:
    public class RegisterGroupCommandType
    {
        /// <summary>
        /// Here "r" means Registration and "d" Deregistration. The same letters mean other things
        /// in other types, such as "d" for DisconnectAudio in Connect, so a letter needs its field
        /// to be read.
        /// </summary>
        public enum RegisterGroupCommandTypes { Na = -1, Registration, Deregistration }
        public RegisterGroupCommandTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case RegisterGroupCommandTypes.Registration:
                        ret = "r";
                        break;
                    case RegisterGroupCommandTypes.Deregistration:
                        ret = "d";
                        break;
                }
                return ret;
            }
        }

        public RegisterGroupCommandType(string value)
        {
            if (string.Compare(value, "r", true) == 0) Value = RegisterGroupCommandTypes.Registration;
            else if (string.Compare(value, "d", true) == 0) Value = RegisterGroupCommandTypes.Deregistration;
            else Value = RegisterGroupCommandTypes.Na;
        }

        public RegisterGroupCommandType(RegisterGroupCommandTypes value)
        {
            Value = value;
        }
    }

    // BAR_TYPE = The type of service barring which is being commanded. The possible values are:
    public class BarType
    {
        /// <summary>
        /// Uses the same a/c/s letters and case-insensitive parsing as DivertRequestType.
        /// </summary>
        public enum BarTypes { Na = -1, Activate, Cancel, Status }
        public BarTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case BarTypes.Activate:
                        ret = "a";
                        break;
                    case BarTypes.Cancel:
                        ret = "c";
                        break;
                    case BarTypes.Status:
                        ret = "s";
                        break;
                }
                return ret;
            }
        }

        public BarType(string value)
        {
            if (string.Compare(value, "a", true) == 0) Value = BarTypes.Activate;
            else if (string.Compare(value, "c", true) == 0) Value = BarTypes.Cancel;
            else if (string.Compare(value, "s", true) == 0) Value = BarTypes.Status;
            else Value = BarTypes.Na;
        }

        public BarType(BarTypes value)
        {
            Value = value;
        }
    }

    // MONITOR_STATE = The Monitor State which is indicating or being commanded
    public class MonitorState
    {
        /// <summary>
        /// The letters are a and c, matched without case; any other input becomes Na and writes an
        /// empty string.
        /// </summary>
        public enum MonitorStates { Na = -1, Activate, Cancel }
        public MonitorStates Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case MonitorStates.Activate:
                        ret = "a";
                        break;
                    case MonitorStates.Cancel:
                        ret = "c";
                        break;
                }
                return ret;
            }
        }

        public MonitorState(string value)
        {
            if (string.Compare(value, "a", true) == 0) Value = MonitorStates.Activate;
            else if (string.Compare(value, "c", true) == 0) Value = MonitorStates.Cancel;
            else Value = MonitorStates.Na;
        }

        public MonitorState(MonitorStates value)
        {
            Value = value;
        }
    }

    // MONITOR_OPTION = the requested monitoring option. Default behaviour is to junction on speech events only
    public class MonitorOption
    {
        /// <summary>
        /// All is "a" and CallEvents is "e"; Na covers input that matches neither, including empty
        /// text.
        /// </summary>
        public enum MonitorOptions { Na = -1, All, CallEvents }
        public MonitorOptions Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case MonitorOptions.All:
                        ret = "a";
                        break;
                    case MonitorOptions.CallEvents:
                        ret = "e";
                        break;
                }
                return ret;
            }
        }

        public MonitorOption(string value)
        {
            if (string.Compare(value, "a", true) == 0) Value = MonitorOptions.All;
            else if (string.Compare(value, "e", true) == 0) Value = MonitorOptions.CallEvents;
            else Value = MonitorOptions.Na;
        }

        public MonitorOption(MonitorOptions value)
        {
            Value = value;
        }
    }

    // STUN_RECOVER_COMMAND_TYPE = The stun or recover command which is being commanded
    public class StunRecoverCommandType
    {
        /// <summary>
        /// Stun is "s" and Recover is "r". "s" means Standard in DivertType, so the letter alone
        /// does not fix the value.
        /// </summary>
        public enum StunRecoverCommandTypes { Na = -1, Stun, Recover }
        public StunRecoverCommandTypes Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case StunRecoverCommandTypes.Stun:
                        ret = "s";
                        break;
                    case StunRecoverCommandTypes.Recover:
                        ret = "r";
                        break;
                }
                return ret;
            }
        }

        public StunRecoverCommandType(string value)
        {
            if (string.Compare(value, "s", true) == 0) Value = StunRecoverCommandTypes.Stun;
            else if (string.Compare(value, "r", true) == 0) Value = StunRecoverCommandTypes.Recover;
            else Value = StunRecoverCommandTypes.Na;
        }

        public StunRecoverCommandType(StunRecoverCommandTypes value)
        {
            Value = value;
        }
    }

    // RESULT = The Result of the disconnect audio command attempt
    public class Result
    {
        /// <summary>
        /// Success writes "0" and Failure "1". Any other integer is kept as it is.
        /// </summary>
        public enum Results { Na = -1, Success, Failure }
        public Results Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public Result(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = Results.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (Results)priorityValue;
                else Value = Results.Na;
            }
        }

        public Result(Results value)
        {
            Value = value;
        }
    }

    // DIVERT_STATUS = Indication of the status of a divert request
    public class DivertStatus
    {
        /// <summary>
        /// Uses the same a/c letters and case-insensitive parsing as MonitorState.
        /// </summary>
        public enum DivertStatuses { Na = -1, Activate, Cancel }
        public DivertStatuses Value;

        public string DipString
        {
            get
            {
                string ret = string.Empty;
                switch (Value)
                {
                    case DivertStatuses.Activate:
                        ret = "a";
                        break;
                    case DivertStatuses.Cancel:
                        ret = "c";
                        break;
                }
                return ret;
            }
        }

        public DivertStatus(string value)
        {
            if (string.Compare(value, "a", true) == 0) Value = DivertStatuses.Activate;
            else if (string.Compare(value, "c", true) == 0) Value = DivertStatuses.Cancel;
            else Value = DivertStatuses.Na;
        }

        public DivertStatus(DivertStatuses value)
        {
            Value = value;
        }
    }

    // COMMAND_STATUS_OR_BAR_STATUS
    public class CommandStatusOrBarStatus
    {
        /// <summary>
        /// "0" parses to CommandNotProcessedOrUnitIsBarred and "1" to
        /// CommandProcessedOrUnitIsNotBarred; empty or non-numeric text gives Na.
        /// </summary>
        public enum CommandStatusOrBarStatuses { Na = -1, CommandNotProcessedOrUnitIsBarred, CommandProcessedOrUnitIsNotBarred }
        public CommandStatusOrBarStatuses Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        public CommandStatusOrBarStatus(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = CommandStatusOrBarStatuses.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (CommandStatusOrBarStatuses)priorityValue;
                else Value = CommandStatusOrBarStatuses.Na;
            }
        }

        public CommandStatusOrBarStatus(CommandStatusOrBarStatuses value)
        {
            Value = value;
        }
    }

    // CALL_EVENT_TYPE
    public class CallEventType
    {
        /// <summary>
        /// StartTransmission is code 0 and EndTransmission is 1.
        /// </summary>
        public enum CallEventTypes { Na = -1, StartTransmission, EndTransmission }
        public CallEventTypes Value;

        public string DipString { get { return ((int)Value).ToString(); } }

        /// <summary>
        /// Non-numeric text such as "start" gives Na, and "1" gives EndTransmission.
        /// </summary>
        public CallEventType(string value)
        {
            if (string.IsNullOrEmpty(value)) Value = CallEventTypes.Na;
            else
            {
                int priorityValue = -1;
                if (Int32.TryParse(value, out priorityValue)) Value = (CallEventTypes)priorityValue;
                else Value = CallEventTypes.Na;
            }
        }

        public CallEventType(CallEventTypes value)
        {
            Value = value;
        }
    }
}
