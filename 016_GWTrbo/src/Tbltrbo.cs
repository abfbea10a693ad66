/*
 * Defines byte-level encoders and decoders for repeater signaling: a repeat-blocked notice, a
 * per-channel call-state record, an XCMP payload wrapper, several CSBK control blocks and the
 * five-byte extended-function block that some CSBKs carry. The CSBK classes stack their layout on
 * RepeaterBurstHeader. The inherited burst header is written or read first. Next comes one byte
 * holding the 6-bit opcode with the protect and last-block bits, then the MFID byte, then
 * type-specific fields. Each encoder recomputes a CSBK CRC over a separately built 10-byte body.
 * The Arguments classes carry only the 8 bytes after opcode and MFID, with no header and no CRC.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System;
using Genesis;

namespace GW_Trbo
{
    /// <summary>
    /// Radio Control Manager - Repeat Blocked Indication Packet
    /// </summary>
    public class RCM_REPEAT_BLOCKED_INDICATION : IP
    {
        /// <summary>
        /// Status byte values. The cast in SetBytes does not check the value, so an unlisted byte
        /// becomes an unnamed enum value rather than raising an error.
        /// </summary>
        public enum RepeatBlockStatuses
        {
            Reserved = 0x00,
            StartOfFCCType1SignalInterference = 0x01,
            EndOfFCCType1SignalInterference = 0x02,
            StartOfFCCType2SignalInterference = 0x03,
            EndOfFCCType2SignalInterference = 0x04,
            StartOfCWIDOrBSIRepeat = 0x05,
            EndOfCWIDOrBSIRepeat = 0x06,
        }
        public RepeatBlockStatuses BlockStatus;
        /// <summary>
        /// Parses at construction time. The array must begin with the IP header fields that
        /// base.SetBytes consumes, with the status byte right after them.
        /// </summary>
        public RCM_REPEAT_BLOCKED_INDICATION(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes);
            SetBytes(ref bp);
        }
        public override void SetBytes(ref BitProcessor bp)
        {
            // The base header must be read first so that the cursor sits on the status byte;
            // reversing these two lines would read a header byte as the status.
            base.SetBytes(ref bp);
            BlockStatus = (RepeatBlockStatuses)bp.GetByte();
        }
        public override BitProcessor GetBytes()
        {
            // Mirrors SetBytes: the base header output comes first, then one status byte, so a
            // packet built here decodes back to the same BlockStatus.
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)BlockStatus);
            return bp;
        }
    }
    /// <summary>
    /// Repeater Channel Status class
    /// </summary>
    public class Channel
    {
        /// <summary>
        /// Call types from several numbering ranges. Entries without an explicit value continue by
        /// one from the previous entry, as the trailing comments show.
        /// </summary>
        public enum CallType
        {
            CP_Unknown = 0x0000,
            CP_GroupVoiceCall = 0x0001,
            CP_PrivateVoiceCall = 0x0002,
            CP_GroupDataCall = 0x0003,
            CP_PrivateDataCall = 0x0004,
            CP_AllCall = 0x0005,
            CP_Other = 0x0006,                      // Indicates one of the following 3 CSBK preamble calls
            CP_CapPlusEmergency = 0x0008,           // CAP+ Emergency Call

            PreamblePrivateDataCall = 0x0030,
            PreambleGroupDataCall,                  // 0x0031
            PreamblePrivateCSBKCall,                // 0x0032
            PreambleGroupCSBKCall,                  // 0x0033
            PreambleEmergencyCall,                  // 0x0034

            EmergencyAlarmRequest = 0x0040,
            EmergencyAlarmResponse,                 // 0x0041
            EmergencyVoiceCall,                     // 0x0042

            PrivateCallRequest = 0x0043,            // unit called paging
            PrivateCallResponse,                    // 0x0044
            CallAlertRequest,                       // 0x0045
            CallAlertResponse,                      // 0x0046
            RadioCheckRequest,                      // 0x0047
            RadioCheckResponse,                     // 0x0048
            RadioInhibitRequest,                    // 0x0049
            RadioInhibitResponse,                   // 0x004A
            RadioUninhibitRequest,                  // 0x004B
            RadioUninhibitResponse,                 // 0x004C
            RadioMonitorRequest,                    // 0x004D
            RadioMonitorResponse,                   // 0x004E   
            GroupVoiceCall,                         // 0x004F
            PrivateVoiceCall,                       // 0x0050
            GroupDataCall,                          // 0x0051
            PrivateDataCall,                        // 0x0052
            AllCall,                                // 0x0053
            ConfirmedDataResponse,                  // 0x0054
            /// <summary>
            /// By implicit increment this is 0x0055, one past ConfirmedDataResponse.
            /// </summary>
            OtherCalls,                             // not allocated to a specific call, built in reply message handler

            /// <summary>
            /// Channel-state markers placed at the top of the one-byte range, starting again from
            /// 0xFB after the 0x00xx block.
            /// </summary>
            FCCSignalInterference = 0xFB,
            BSI = 0xFC,
            CallEnd = 0xFD,
            ChannelAvailable = 0xFE,

            /// <summary>
            /// Values from here on need more than one byte; Bytes keeps only the low byte of
            /// callType.
            /// </summary>
            IPConsoleInhibitRequest = 0xFF01,
            IPConsoleInhibitResponse = 0xFF02,
            IPConsoleUninhibitRequest = 0xFF03,
            IPConsoleUninhibitResponse = 0xFF04,
            GroupPhoneCall = 0xFF05,
            PrivatePhoneCall = 0xFF06,
            PhoneAllCall = 0xFF07,
        }
        /// <summary>
        /// Set only by the constructor and not part of the Bytes encoding, so a Bytes round trip
        /// leaves it unchanged.
        /// </summary>
        public uint PeerID;
        public uint ID;
        uint chan;
        /// <summary>
        /// ChannelNumber is backed by the private chan field and is also left out of Bytes.
        /// </summary>
        public uint ChannelNumber { get { return chan; } set { chan = value; } }
        public RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates Status;
        public CallType callType;
        public uint Source;
        public uint Target;
        /// <summary>
        /// CallIndex and ConversationNumber are held only in memory; Bytes neither writes nor reads
        /// them.
        /// </summary>
        public long CallIndex;
        public long ConversationNumber;
        double _socTimestamp;
        /// <summary>
        /// Stored as an OLE Automation date double. Each read converts it back with FromOADate.
        /// Sub-millisecond precision is lost, and an unset value reads as the OLE Automation epoch
        /// because the field starts at 0.
        /// </summary>
        public DateTime SOCTimestamp { get { return DateTime.FromOADate(_socTimestamp); } set { _socTimestamp = value.ToOADate(); } }
        /// <summary>
        /// Seven-byte encoding: ID, Status and callType as one byte each, then Source and Target as
        /// 16 bits each. Wider values are cut by the casts; for example, Source 0x12345 is written
        /// as 0x2345.
        /// </summary>
        public byte[] Bytes { 
            get { 
                BitProcessor bp = new BitProcessor();
                bp.PutByte((byte)ID);
                bp.PutByte((byte)Status);
                bp.PutByte((byte)callType);
                bp.PutUShort16((ushort)Source);
                bp.PutUShort16((ushort)Target);

                return bp.ByteList.ToArray();
            }
            set
            {
                // Reads back in exactly the order the getter writes. The input needs at least 7
                // bytes, and Source and Target can never come back larger than 0xFFFF.
                BitProcessor bp = new BitProcessor(value);
                ID = bp.GetByte();
                Status = (RCM_CALL_CONTROL_NOTIFICATION.RepeaterCallStates)bp.GetByte();
                callType = (CallType)bp.GetByte();
                Source = bp.GetUShort16();
                Target = bp.GetUShort16();
            }
        }
        /// <summary>
        /// Only PeerID is set. Status and callType start at their zero values, which makes callType
        /// CP_Unknown.
        /// </summary>
        public Channel(uint peerId)
        {
            this.PeerID = peerId;
        }
    }
    /// <summary>
    /// XCMP packet type in IP (xcmp over ip) communication
    /// </summary>
    public class IP_XCMP_XNL_DATA : IP
    {
        ushort Length;                                                          // in octets
        /// <summary>
        /// Raw bytes following the IP header; the class does not interpret them.
        /// </summary>
        public List<byte> Payload;
        
        public IP_XCMP_XNL_DATA(byte[] bytes)
        {
            // Payload must exist before the Bytes setter runs, because the setter appends to it.
            Length = 0; Payload = new List<byte>();
            Bytes = bytes;
        }
        /// <summary>
        /// Builds an outgoing packet. The base constructor receives the IP_XCMP_XNL_DATA opcode and
        /// the id, and the payload is added to a fresh list.
        /// </summary>
        public IP_XCMP_XNL_DATA(uint id, byte[] bytes)
            :base(Opcodes.IP_XCMP_XNL_DATA, id)
        {
            Payload = new List<byte>();
            Payload.AddRange(bytes);
        }
        /// <summary>
        /// Declared with new, so it hides the base member. It is used only when the object is
        /// referenced as IP_XCMP_XNL_DATA; through an IP reference the base member applies.
        /// </summary>
        public new byte[] Bytes {
            get
            {
                // The base header comes first and the payload is written after it, with no length
                // prefix.
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(Payload.ToArray());
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // After the base header is consumed, everything left is treated as payload.
                // AddRange appends, so assigning Bytes a second time adds to the existing Payload
                // instead of replacing it.
                base.SetBytes(ref bp);
                Payload.AddRange(bp.GetBytes(bp.BytesLeft));
            }
        }
    }
    /// <summary>
    /// CSBK Packet Header class
    /// </summary>
    public class CSBKHeader : RepeaterBurstHeader
    {
        /// <summary>
        /// ExtFnctCmd and ExtFnctRsp share 0x24, so the opcode alone cannot tell a command from a
        /// response. Every listed value fits the 6-bit opcode field; the largest is 0x3D, which is
        /// 61.
        /// </summary>
        public enum CSBKHeaderOpcodes
        {
            RadMonCom = 0x1D,
            CallAlertReq = 0x1F,
            AckRspU = 0x20,
            ExtFnctCmd = 0x24,
            ExtFnctRsp = 0x24,
            EmrgAlrmReq = 0x27,
            Preamble = 0x3D,
        }
        public enum ManufacturerIDs
        {
            Standard = 0x00,
            MotorolaProprietary = 0x10,
        }
        /// <summary>
        /// CSBK Opcode
        /// </summary>
        public CSBKHeaderOpcodes c_Opcode;
        /// <summary>
        /// CSBK Protect bit
        /// </summary>
        public bool c_Protected;
        /// <summary>
        /// CSBK LB (Last Block) bit
        /// </summary>
        public bool c_LastBlock;
        /// <summary>
        /// CSBK FID (Manufacturer ID)
        /// </summary>
        public ManufacturerIDs c_MFID;
        /// <summary>
        /// Constructor for CSBKHeader class if not initiated from Packet Receive method.
        /// </summary>
        public CSBKHeader() { }
        /// <summary>
        /// The array is copied into a BitProcessor and the cursor is rewound to 0, so SetBytes
        /// reads from the first byte rather than from the end of the copied data.
        /// </summary>
        public CSBKHeader(byte[] bytes) 
        {
            BitProcessor bp = new BitProcessor(false);
            bp.PutBytes(bytes); 
            bp.SetByteCursor(0);
            SetBytes(ref bp);
        }
        /// <summary>
        /// CRC-16 using polynomial 0x1021, start value 0, processed bit by bit most significant bit
        /// first over five 16-bit words (80 bits, which is the 10-byte CSBK body). The result is
        /// inverted at the end. The array needs at least 5 elements, and only the low 16 bits of
        /// each word are ever tested. All-zero input keeps crc at 0 throughout and returns 0xFFFF.
        /// </summary>
        public static new uint CalcHeaderCRC(uint[] header)
        {
            uint crc = 0;
            for (int word = 0; word < 5; word++)
            {
                uint data = header[word];
                for (int bit = 0; bit < 16; bit++)
                {
                    // The next data bit and the top CRC bit are compared before both values shift.
                    // The polynomial is XORed in only when they differ. Bits pushed above bit 15
                    // are never tested and are removed by the final mask.
                    uint dataBit = data & 0x8000;
                    uint crcBit = crc & 0x8000;
                    crc <<= 1;
                    data <<= 1;
                    if (dataBit != crcBit) crc ^= 0x1021;
                }
            }
            // Inverts the 16-bit result; the AND then drops the carry bits that accumulated above
            // bit 15.
            crc ^= 0xFFFF;
            return crc & 0xFFFF;
        }

        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public override BitProcessor GetBytes()
        {
            // Appends to the burst header one byte made of the 6-bit opcode, the protect bit and
            // the last-block bit in that order, then the MFID byte. Subclasses append their fields
            // after this.
            BitProcessor bp = base.GetBytes();
            bp.PutBits(6, (uint)c_Opcode);
            bp.PutBit((byte)(c_Protected ? 1 : 0));
            bp.PutBit((byte)(c_LastBlock ? 1 : 0));
            bp.PutByte((byte)c_MFID);
            return bp;
        }
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            // Reads the same fields in the same order as GetBytes. The opcode and MFID casts do
            // not check the values.
            c_Opcode = (CSBKHeaderOpcodes)bp.GetByteFromNextBits(6);
            c_Protected = (bp.GetByteFromNextBits(1) == 1);
            c_LastBlock = (bp.GetByteFromNextBits(1) == 1);
            c_MFID = (ManufacturerIDs)bp.GetByte();
        }
    }
    /// <summary>
    /// AckRspU packet class
    /// </summary>
    public class CSBK_AckRspU : CSBKHeader
    {
        /// <summary>
        /// Service type
        /// </summary>
        public byte c_ServiceType;
        /// <summary>
        /// Target (destination) Address.  Also known as the Target Radio ID.
        /// </summary>
        public uint c_TargetAddress;
        /// <summary>
        /// Source Address.  Also known as the Source Radio ID.
        /// </summary>
        public uint c_SourceAddress;
        /// <summary>
        /// Link Control Checksum
        /// </summary>
        public ushort c_CRC;
        /// <summary>
        /// Encode-only: this class has no byte-array constructor and no Bytes setter.
        /// </summary>
        public CSBK_AckRspU() {}
        /// <summary>
        /// The 10-byte CSBK body used for the CRC, without the burst header. It holds the
        /// opcode/flags byte, MFID, the 6-bit service type with 2 zero bits, one zero byte, a
        /// 3-byte target and a 3-byte source: 1+1+1+1+3+3 = 10 bytes.
        /// </summary>
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                bp.PutBits(6, (uint)c_ServiceType);
                bp.PutBits(2, 0);
                bp.PutByte(0x00);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }
        public new byte[] Bytes
        {
            get
            {
                // Writes the same body after the burst header, so the bytes the CRC covers match
                // the bytes that are sent.
                BitProcessor bp = base.GetBytes();
                bp.PutBits(6, (uint)c_ServiceType);
                bp.PutBits(2, 0);
                bp.PutByte(0x00);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);

                // Each pair of body bytes forms one word, with the high byte first; for example,
                // bytes 0x12 and 0x34 give 0x1234. The property is rebuilt on each of the ten
                // reads.
                uint crc = CalcHeaderCRC(new uint[] {
                            CSBKDataBytes[0] * 256u + CSBKDataBytes[1],
                            CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                            CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                            CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                            CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});

                // The same 0xA5A5 mask is applied in every CSBK encoder in this file. The CRC is
                // computed fresh here, and c_CRC is not used.
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
        }
    }
    /// <summary>
    /// Call-alert CSBK: two zero bytes, then the target and source addresses. It decodes as well as
    /// encodes, and the decoder keeps the received CRC.
    /// </summary>
    public class CSBK_CallAlertReq : CSBKHeader
    {
        /// <summary>
        /// Target (destination) Address.  Also known as the Target Radio ID.
        /// </summary>
        public uint c_TargetAddress;
        /// <summary>
        /// Source Address.  Also known as the Source Radio ID.
        /// </summary>
        public uint c_SourceAddress;
        /// <summary>
        /// CRC
        /// </summary>
        public ushort c_CRC;
        public CSBK_CallAlertReq() { }
        public CSBK_CallAlertReq(byte[] bytes) { Bytes = bytes; }
        /// <summary>
        /// The 10-byte CRC body: opcode/flags byte, MFID, two zero bytes, target, then source.
        /// </summary>
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                bp.PutUShort16(0);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public new byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutShort16(0);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                // The CRC covers the 10-byte body rather than the burst header, using the same
                // word packing and 0xA5A5 mask as the other CSBK classes.
                uint crc = CalcHeaderCRC(new uint[] { 
                        CSBKDataBytes[0] * 256u + CSBKDataBytes[1], 
                        CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                        CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                        CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                        CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                // The base header is parsed, the two reserved bytes are skipped, and the addresses
                // are read. The trailing 16-bit CRC is stored as received in c_CRC.
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                bp.GetUShort16();
                c_TargetAddress = bp.GetUInt24();
                c_SourceAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }
    /// <summary>
    /// CSBK Call Alert Request arguments
    /// </summary>
    public class CSBK_CallAlertReqArguments
    {
        /// <summary>
        /// Target (destination) Address.  Also known as the Target Radio ID.
        /// </summary>
        public uint c_TargetAddress;
        /// <summary>
        /// Source Address.  Also known as the Source Radio ID.
        /// </summary>
        public uint c_SourceAddress;
        public CSBK_CallAlertReqArguments(uint target, uint source)
        {
            c_TargetAddress = target;
            c_SourceAddress = source;
        }
        public CSBK_CallAlertReqArguments(byte[] bytes) { Bytes = bytes; }
        /// <summary>
        /// Eight bytes: two zero bytes, a 3-byte target and a 3-byte source. This matches bytes 2
        /// to 9 of the CSBK_CallAlertReq body.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutShort16(0);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // The two reserved bytes are read and discarded so that the cursor lands on the
                // target address.
                bp.GetUShort16();
                c_TargetAddress = bp.GetUInt24();
                c_SourceAddress = bp.GetUInt24();
            }
        }
    }
    /// <summary>
    /// CSBK Radio Monitor command packet class
    /// </summary>
    public class CSBK_RadMonCmd : CSBKHeader
    {
        /// <summary>
        /// Specifies a TX multiplier. range is 0..3
        /// </summary>
        public byte c_TXMultiplier;
        /// <summary>
        /// In this class the source address is encoded before the target, the reverse of the
        /// call-alert layout.
        /// </summary>
        public uint c_SourceAddress;
        public uint c_TargetAddress;
        public ushort c_CRC;
        public CSBK_RadMonCmd() { }
        public CSBK_RadMonCmd(byte[] bytes) { Bytes = bytes; }
        /// <summary>
        /// The 10-byte CRC body: opcode/flags byte, MFID, a zero byte, then one byte holding the
        /// 2-bit TX multiplier followed by 6 zero bits, then source and target.
        /// </summary>
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                bp.PutByte(0x00);
                bp.PutBits(2, c_TXMultiplier);
                bp.PutBits(6, 0x00);
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
        }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public new byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutByte(0x00);
                bp.PutBits(2, c_TXMultiplier);
                bp.PutBits(6, 0x00);
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);
                uint crc = CalcHeaderCRC(new uint[] { 
                    CSBKDataBytes[0] * 256u + CSBKDataBytes[1],
                    CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                    CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                    CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                    CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                // The reserved byte and the 6 padding bits after the multiplier are read and
                // dropped so that the address fields line up.
                bp.GetByte();
                c_TXMultiplier = bp.GetByteFromNextBits(2);
                bp.GetByteFromNextBits(6);
                c_SourceAddress = bp.GetUInt24();
                c_TargetAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }
    /// <summary>
    /// CSBK Radio Monitor Command arguments
    /// </summary>
    public class CSBK_RadMonCmdArguments
    {
        public byte c_TXMultiplier;
        public uint c_SourceAddress;
        public uint c_TargetAddress;
        public CSBK_RadMonCmdArguments(byte txMultiplier, uint source, uint target) 
        {
            c_TXMultiplier = txMultiplier;
            c_SourceAddress = source;
            c_TargetAddress = target;
        }
        public CSBK_RadMonCmdArguments(byte[] bytes) { Bytes = bytes; }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public byte[] Bytes
        {
            // Eight bytes matching bytes 2 to 9 of the CSBK_RadMonCmd body: reserved byte,
            // multiplier byte, source, target.
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutByte(0x00);
                bp.PutBits(2, c_TXMultiplier);
                bp.PutBits(6, 0x00);
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // Skips the reserved byte and the 6 padding bits in the same order the getter
                // writes them.
                bp.GetByte();
                c_TXMultiplier = bp.GetByteFromNextBits(2);
                bp.GetByteFromNextBits(6);
                c_SourceAddress = bp.GetUInt24();
                c_TargetAddress = bp.GetUInt24();
            }
        }
    }
    /// <summary>
    /// Extended-function command CSBK. The body is opcode/flags, MFID, the 5-byte ExtendedFunction
    /// block and a 3-byte target, for 1+1+5+3 = 10 bytes.
    /// </summary>
    public class CSBK_ExtFncCmd : CSBKHeader
    {
        public ExtendedFunction c_ExtFnc;
        public uint c_TargetAddress;
        public ushort c_CRC;
        public CSBK_ExtFncCmd() { }
        public CSBK_ExtFncCmd(byte[] bytes) { Bytes = bytes; }
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                // c_ExtFnc must be assigned before this property or Bytes is read; the default
                // constructor leaves it null.
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
        }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing bytes</returns>
        public new byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_TargetAddress);

                uint crc = CalcHeaderCRC(new uint[] { 
                    CSBKDataBytes[0] * 256u + CSBKDataBytes[1],
                    CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                    CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                    CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                    CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                // A new ExtendedFunction is created on each decode. Its constructor arguments are
                // placeholders, overwritten on the next line by the five received bytes.
                c_ExtFnc = new ExtendedFunction(0x00, ExtendedFunction.Operations.Check, 0);
                // Five bytes: class, operation and three argument bytes, matching
                // ExtendedFunction.Bytes.
                c_ExtFnc.Bytes = bp.GetBytes(5).ToArray();
                c_TargetAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }
    public class CSBK_ExtFncCmdArguments
    {
        public ExtendedFunction c_ExtFnc;
        public uint c_TargetAddress;
        /// <summary>
        /// The ExtendedFunction instance is stored by reference, not copied.
        /// </summary>
        public CSBK_ExtFncCmdArguments(ExtendedFunction extFunc, uint target) 
        {
            c_ExtFnc = extFunc;
            c_TargetAddress = target;
        }
        public CSBK_ExtFncCmdArguments(byte[] bytes) { Bytes = bytes; }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public byte[] Bytes
        {
            // Eight bytes: the 5-byte ExtendedFunction block followed by a 3-byte target. This
            // matches bytes 2 to 9 of the CSBK_ExtFncCmd body.
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // As in CSBK_ExtFncCmd, a fresh ExtendedFunction receives the five decoded bytes.
                c_ExtFnc = new ExtendedFunction(0x00, ExtendedFunction.Operations.Check, 0);
                c_ExtFnc.Bytes = bp.GetBytes(5).ToArray();
                c_TargetAddress = bp.GetUInt24();
            }
        }
    }
    /// <summary>
    /// Extended-function response CSBK. It has the same layout as CSBK_ExtFncCmd, but the 3 bytes
    /// after the function block are the source address.
    /// </summary>
    public class CSBK_ExtFncRsp : CSBKHeader
    {
        public ExtendedFunction c_ExtFnc;
        public uint c_SourceAddress;
        public ushort c_CRC;
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_SourceAddress);                
                return bp.ByteList.ToArray();
            }
        }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing bytes</returns>
        public new byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_SourceAddress);
                uint crc = CalcHeaderCRC(new uint[] { 
                    CSBKDataBytes[0] * 256u + CSBKDataBytes[1],
                    CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                    CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                    CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                    CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                // Unlike CSBK_ExtFncCmd, an existing c_ExtFnc is reused and overwritten in place.
                // Any other holder of that same instance sees the decoded values.
                if (c_ExtFnc == null) c_ExtFnc = new ExtendedFunction(0x00, ExtendedFunction.Operations.Check, 0);
                c_ExtFnc.Bytes = bp.GetBytes(5).ToArray(); 
                c_SourceAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
        public CSBK_ExtFncRsp() { }
    }
    /// <summary>
    /// CSBK Preamble packet class
    /// </summary>
    public class CSBK_Preamble : CSBKHeader
    {
        /// <summary>
        /// Indicates how many data blocks are to follow the CSBK.  Range is from 0 through 127.
        /// </summary>
        public byte c_BlocksToFollow;
        /// <summary>
        /// Target (destination) Address
        /// </summary>
        public uint c_TargetAddress;
        /// <summary>
        /// Source Address
        /// </summary>
        public uint c_SourceAddress;
        /// <summary>
        /// Default constructor is seldom used.
        /// </summary>
        public CSBK_Preamble() { }
        public CSBK_Preamble(byte[] bytes) { Bytes = bytes; }

        /// <summary>
        /// Builds a complete outgoing preamble by filling the IP, RTP, burst and CSBK header
        /// fields. The caller picks the opcode. Protect is always off, last block is always on, and
        /// the MFID is Standard.
        /// </summary>
        public CSBK_Preamble(CSBKHeaderOpcodes op, uint peerID, byte seqNum, ushort rtpSeqNum, uint sourceID, 
            uint targetID, int targetSlot, byte blocksToFollow, bool lastPacket)
        {
            // Seeded from the millisecond of the current time, which ranges from 0 to 999. Two
            // preambles built at the same millisecond value get the same floor-control tag.
            Random r = new Random(DateTime.Now.Millisecond);
            // IP Header
            i_opcode = IP.Opcodes.IP_PVT_DATA_CALL; 
            i_peerID = peerID;
            i_CallSeqNumber = seqNum;
            i_SrcID = sourceID;
            i_TgtID = targetID;
            i_CallPriority = IP.CallPriorities.Data;
            // r.Next() is below Int32.MaxValue. Dividing by 65535 gives a tag from 0 to 32768.
            i_FloorControlTag = (uint)(r.Next() / UInt16.MaxValue);
            // targetSlot 1 maps to 0 here, and any other value maps to 1.
            i_CallControlInfo = new CallControlInformation(false, lastPacket, (targetSlot == 1) ? (byte)0 : (byte)1, false);

            // RTP Header
            r_Version = 2; r_Padding = 0; r_Extension = 0; r_CSRCCount = 0; r_Marker = 1;
            r_PayloadType = RTPHeader.PayloadTypes.IsNotLastFrame; r_SequenceNumber = rtpSeqNum; r_SSRC = 0;

            // Repeater/Burst header
            b_dataStatus = new DataStatus(targetSlot == 2, true, false, false, false);
            b_dataType = DataTypes.CSBK;
            b_lengthInWords = 9;
            b_SigBits = new EmbSigBits(true, false, true, EmbSigBits.SyncType.DataSync);
            // 96 bits is 12 bytes: the 10-byte CSBK body plus the 2-byte CRC appended by Bytes.
            b_dataSize = 96;
            b_slotType = new SlotType(SlotType.DataTypes.CSBK, 0);

            // CSBK header
            c_Opcode = op;
            c_Protected = false;
            c_LastBlock = true;
            c_MFID = ManufacturerIDs.Standard;
            c_BlocksToFollow = blocksToFollow;
            c_TargetAddress = targetID;
            c_SourceAddress = sourceID;
        }

        /// <summary>
        /// The 10-byte CRC body: opcode/flags byte, MFID, a zero byte, the blocks-to-follow count,
        /// target, then source.
        /// </summary>
        public byte[] CSBKDataBytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, (uint)c_Opcode);
                bp.PutBit((byte)(c_Protected ? 1 : 0));
                bp.PutBit((byte)(c_LastBlock ? 1 : 0));
                bp.PutByte((byte)c_MFID);
                bp.PutByte(0x00);
                bp.PutByte(c_BlocksToFollow);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }
        /// <summary>
        /// Returns a BitProcessor object converted from the classes properties
        /// </summary>
        /// <returns>BitProcessor containing Channel Signaling bytes</returns>
        public new byte[] Bytes
        {
            get
            {
                // The fields after the base header appear in the same order as in CSBKDataBytes,
                // so the CRC is computed over exactly the bytes being sent.
                BitProcessor bp = base.GetBytes();
                bp.PutByte(0x00);
                bp.PutByte(c_BlocksToFollow);
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);

                uint crc = CalcHeaderCRC(new uint[] { 
                            CSBKDataBytes[0] * 256u + CSBKDataBytes[1],
                            CSBKDataBytes[2] * 256u + CSBKDataBytes[3],
                            CSBKDataBytes[4] * 256u + CSBKDataBytes[5],
                            CSBKDataBytes[6] * 256u + CSBKDataBytes[7],
                            CSBKDataBytes[8] * 256u + CSBKDataBytes[9]});
                crc = (ushort)(crc ^ 0xA5A5);
                bp.PutUShort16((ushort)(crc & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {    
                // Decoding stops after the source address. The class has no CRC field, so any
                // trailing CRC bytes are left unread.
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                bp.GetByte();
                c_BlocksToFollow = bp.GetByte();
                c_TargetAddress = bp.GetUInt24();
                c_SourceAddress = bp.GetUInt24();
            }
        }
    }
    /// <summary>
    /// Extended Function Command arguments
    /// </summary>
    public class ExtendedFunction
    {
        /// <summary>
        /// Operation byte values. For Check, Inhibit and Uninhibit, the acknowledgement value is
        /// the request plus 0x80; for example, Inhibit 0x7F gives InhibitAck 0xFF. The IP console
        /// pairs do not follow this pattern.
        /// </summary>
        public enum Operations
        {
            UninhibitAck = 0xFE,
            InhibitAck = 0xFF,
            IPConsoleUninhibitAck = 0x83,
            IPConsoleInhibitAck = 0x84,
            IPConsoleUninhibit = 0x81,
            IPConsoleInhibit = 0x82,
            CheckAck = 0x80,
            Uninhibit = 0x7E,
            Inhibit = 0x7F,
            Check = 0x00,
        }
        /// <summary>
        /// Class code
        /// </summary>
        byte Class;
        /// <summary>
        /// Operation
        /// </summary>
        public Operations Operation;
        /// <summary>
        /// Arguments are 24 bits long
        /// </summary>
        List<byte> Arguments = new List<byte>();
        /// <summary>
        /// The following read-only properties are not direct references to the data members,
        /// rather they are a means to get the values contained within the
        /// internal Arguments object only.
        /// </summary>
        public uint ef_SourceAddress { get { return new BitProcessor(Arguments.ToArray(), false).GetUInt24(); } }
        /// <summary>
        /// The base constructor that initializes the packet.
        /// </summary>
        /// <param name="classCode">Class code</param>
        /// <param name="op">Specifies type of packet to build</param>
        /// <param name="srcAddress">Source address stored in the arguments</param>
        public ExtendedFunction(byte classCode, Operations op, uint srcAddress)
        {
            Class = classCode;
            Operation = op;
            // The source address becomes the three argument bytes. The constructor and the Bytes
            // setter both leave Arguments three bytes long.
            BitProcessor bp = new BitProcessor();
            bp.PutUInt24(srcAddress);
            Arguments = bp.ByteList;
        }
        /// <summary>
        /// Five bytes: class code, operation, then the three argument bytes. This is the length the
        /// CSBK decoders expect when they read GetBytes(5).
        /// </summary>
        public byte[] Bytes 
        { 
            get 
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutByte(Class);
                bp.PutByte((byte)Operation);
                bp.PutBytes(Arguments.ToArray()); 
                return bp.ByteList.ToArray(); 
            }
            set
            {
                // Reads the five bytes in the order the getter writes them. The operation cast
                // does not check the value, and the three argument bytes replace the previous
                // Arguments list.
                BitProcessor bp = new BitProcessor(value);
                Class = bp.GetByte();
                Operation = (ExtendedFunction.Operations)bp.GetByte();
                Arguments = bp.GetBytes(3);
            }
        }
    }
}
