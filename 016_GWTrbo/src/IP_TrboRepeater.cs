/*
 * Builds and parses the binary payloads of repeater IP packets. Each class extends the IP base
 * packet, and its SetBytes/GetBytes or Bytes members call the base first and then read or append
 * their own fields on a shared Genesis.BitProcessor, so every layout is the base fields followed
 * by the subclass fields. Reading must consume fields in the same order and widths as writing, or
 * every later field shifts. Response messages share a header that adds a 32-bit sequence number.
 * Call bursts stack CallHeader, RTPHeader and RepeaterBurstHeader, with nested helpers for packed
 * bit fields. PeerIDField packs a site and peer into one 32-bit value.
 */
using System;
using GenWatchPacketClasses;
using GenWatchHelper;
using System.Reflection;

namespace GW_Trbo
{
    /// <summary>
    /// Holds a site number and a peer number packed into one uint, with views that read or replace
    /// either part without disturbing the other.
    /// </summary>
    public class PeerIDField
    {
        /// <summary>
        /// Backing value for both properties: the site is the top 8 bits and the peer is the low 24
        /// bits.
        /// </summary>
        public uint SiteAndPeerID;
        public byte SiteID
        {
            get
            {
                // Shifts the top byte down, so 0x03000102 gives site 3.
                byte siteid = (byte)((SiteAndPeerID & 0xFF000000) >> 24);

                return siteid;
            }
            set
            {
                // Keeps the low 24 peer bits and replaces only the top byte, so setting site 5 on
                // 0x03000102 gives 0x05000102.
                uint restSide = SiteAndPeerID & 0x00FFFFFF;

                uint temp = ((value & 0xFFu)) << 24;

                SiteAndPeerID = temp | restSide;
            }
        }

        public uint PeerID
        {
            get
            {
                // Masks off the site byte, so 0x03000102 gives peer 0x000102 (258).
                return SiteAndPeerID & 0x00FFFFFF;
            }
            set
            {
                uint siteID = SiteAndPeerID & 0xFF000000;

                // Values wider than 24 bits are truncated, so 0x01000005 is stored as peer 5 and
                // the site byte is left unchanged.
                uint temp = value & 0x00FFFFFF;

                SiteAndPeerID = siteID | temp;
            }
        }

        /// <summary>
        /// Serialized form is four bytes: the site byte followed by the 24-bit peer, which is the
        /// 4-byte block that RCM_CALL_TRANSMISSION_STATUS reads.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor();

                bp.PutByte(SiteID);

                bp.PutUInt24(PeerID);

                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);

                // The site must be read before the peer to match the order the getter writes them.
                SiteID = bp.GetByte();

                PeerID = bp.GetUInt24();
            }
        }

        public PeerIDField()
        {
            SiteID = 0;
            PeerID = 0;
        }

        public PeerIDField(byte site, uint peer)
        {
            SiteID = site;
            PeerID = peer;
        }

        /// <summary>
        /// Takes the combined value as-is, so no masking is needed; both properties then read their
        /// part out of it.
        /// </summary>
        public PeerIDField(uint siteAndPeerId)
        {
            this.SiteAndPeerID = siteAndPeerId;
        }
    }

    /// <summary>
    /// Common header for the response messages below: the IP base fields followed by a 32-bit
    /// sequence number, which both constructors start at 0.
    /// </summary>
    public class IP_CallControlHeader : IP
    {
        public uint seqNumber;

        public IP_CallControlHeader()
        {
            this.seqNumber = 0;
        }

        public IP_CallControlHeader(Opcodes op, uint id)
            : base(op, id)
        {
            this.seqNumber = 0;
        }

        /// <summary>
        /// The base fields must be consumed first so that the cursor sits on the sequence number
        /// when it is read.
        /// </summary>
        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);

            seqNumber = bp.GetUInt32();
        }

        /// <summary>
        /// Appends the sequence number after whatever the IP base wrote, which matches the order
        /// SetBytes reads.
        /// </summary>
        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutUInt32(seqNumber);
            return bp;
        }
    }

    /// <summary>
    /// Wakeup message: call control header, then a channel byte and a wakeup type byte.
    /// </summary>
    public class IP_ALL_SITE_WAKEUP : IP_CallControlHeader
    {
        public byte ChannelNum;
        public WakeupTypes WakeupType;

        /// <summary>
        /// Uses the parameterless base constructor and lets the Bytes setter fill in every field,
        /// including the opcode and id from the base header.
        /// </summary>
        public IP_ALL_SITE_WAKEUP(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public IP_ALL_SITE_WAKEUP(uint id, byte chan, WakeupTypes wakeupType)
            : base(IP.Opcodes.IP_ALL_SITE_WAKEUP, id)
        {
            this.ChannelNum = chan;
            this.WakeupType = wakeupType;
        }

        /// <summary>
        /// Getter builds through the header chain and then appends the two fields, returning the
        /// whole packet as an array.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutByte(this.ChannelNum);
                bp.PutByte((byte)this.WakeupType);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.ChannelNum = bp.GetByte();
                // Only the lowest bit of the received channel is kept, so a received 3 becomes 1
                // and a received 2 becomes 0; the getter writes ChannelNum without this reduction.
                this.ChannelNum %= 2;
                this.WakeupType = (WakeupTypes)bp.GetByte();
            }
        }
    }

    /// <summary>
    /// Call alert response: header, 24-bit source and target ids, a response byte and a channel
    /// byte.
    /// </summary>
    public class IP_CALL_ALERT_RESP : IP_CallControlHeader
    {
        public uint SrcID;
        public uint TgtID;
        public byte CallAlertResp;
        public byte ChannelNum;

        public IP_CALL_ALERT_RESP(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public IP_CALL_ALERT_RESP(uint id, uint source, uint target, byte callAlertResp, byte channelNum)
            : base(IP.Opcodes.IP_CALL_ALERT_RESP, id)
        {
            this.SrcID = source;
            this.TgtID = target;
            this.CallAlertResp = callAlertResp;
            this.ChannelNum = channelNum;
        }

        /// <summary>
        /// Ids are written as 24-bit values, so any bits above 24 in SrcID or TgtID are not carried
        /// in the packet.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutUInt24(this.SrcID);
                bp.PutUInt24(this.TgtID);
                bp.PutByte(this.CallAlertResp);
                bp.PutByte(this.ChannelNum);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.SrcID = bp.GetUInt24();
                this.TgtID = bp.GetUInt24();
                this.CallAlertResp = bp.GetByte();
                this.ChannelNum = bp.GetByte();
            }
        }
    }

    /// <summary>
    /// Common CSBK response: header, response type byte, 24-bit source and target ids, an info byte
    /// and a channel byte.
    /// </summary>
    public class IP_COMMON_CSBK_RESP : IP_CallControlHeader
    {
        public CommonCSBKRespType CSBKRespType;
        public uint SrcID;
        public uint TgtID;
        public CommonCSBKInfoResp CSBKInfoResp;
        public byte ChannelNum;

        public IP_COMMON_CSBK_RESP(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public IP_COMMON_CSBK_RESP(uint id, uint source, uint target, CommonCSBKRespType csbktype, CommonCSBKInfoResp inforesp, byte channelNum)
            : base(IP.Opcodes.IP_COMMON_CSBK_RESP, id)
        {
            this.CSBKRespType = csbktype;
            this.SrcID = source;
            this.TgtID = target;
            this.CSBKInfoResp = inforesp;
            this.ChannelNum = channelNum;
        }

        /// <summary>
        /// The response type comes before the ids in this layout, unlike the other response
        /// classes, and the setter reads it in the same position.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutByte((byte)this.CSBKRespType);
                bp.PutUInt24(this.SrcID);
                bp.PutUInt24(this.TgtID);
                bp.PutByte((byte)CSBKInfoResp);
                bp.PutByte(this.ChannelNum);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.CSBKRespType = (CommonCSBKRespType)bp.GetByte();
                this.SrcID = bp.GetUInt24();
                this.TgtID = bp.GetUInt24();
                this.CSBKInfoResp = (CommonCSBKInfoResp)bp.GetByte();
                this.ChannelNum = bp.GetByte();
            }
        }
    }

    /// <summary>
    /// Private call response, with the same layout as the call alert response: 24-bit source and
    /// target, an answer byte and a channel byte.
    /// </summary>
    public class IP_PVT_CALL_RESP : IP_CallControlHeader
    {
        public uint SrcID;
        public uint TgtID;
        public byte AnswerResp;
        public byte ChannelNum;

        public IP_PVT_CALL_RESP(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public IP_PVT_CALL_RESP(uint id, uint source, uint target, byte answerResp, byte channelNum)
            : base(IP.Opcodes.IP_PVT_CALL_RESP, id)
        {
            this.SrcID = source;
            this.TgtID = target;
            this.AnswerResp = answerResp;
            this.ChannelNum = channelNum;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutUInt24(this.SrcID);
                bp.PutUInt24(this.TgtID);
                bp.PutByte(this.AnswerResp);
                bp.PutByte(this.ChannelNum);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.SrcID = bp.GetUInt24();
                this.TgtID = bp.GetUInt24();
                this.AnswerResp = bp.GetByte();
                this.ChannelNum = bp.GetByte();
            }
        }
    }

    /// <summary>
    /// Emergency alarm response, laid out as 24-bit source and target, a response byte and a
    /// channel byte.
    /// </summary>
    public class IP_EMRG_ALRM_RESP : IP_CallControlHeader
    {
        public uint SrcID;
        public uint TgtID;
        public byte EmrgAlrmResp;
        public byte ChannelNum;

        /// <summary>
        /// The fields are set to zero first, and the Bytes setter then overwrites each of them from
        /// the packet.
        /// </summary>
        public IP_EMRG_ALRM_RESP(byte[] bytes)
        {
            this.SrcID = 0;
            this.TgtID = 0;
            this.EmrgAlrmResp = 0;
            this.ChannelNum = 0;
            this.Bytes = bytes;
        }

        public IP_EMRG_ALRM_RESP(uint id, uint source, uint target, byte emrgAlarmResp, byte channelNum)
            : base(IP.Opcodes.IP_EMRG_ALRM_RESP, id)
        {
            this.SrcID = source;
            this.TgtID = target;
            this.EmrgAlrmResp = emrgAlarmResp;
            this.ChannelNum = channelNum;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutUInt24(this.SrcID);
                bp.PutUInt24(this.TgtID);
                bp.PutByte(this.EmrgAlrmResp);
                bp.PutByte(this.ChannelNum);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.SrcID = bp.GetUInt24();
                this.TgtID = bp.GetUInt24();
                this.EmrgAlrmResp = bp.GetByte();
                this.ChannelNum = bp.GetByte();
            }
        }
    }

    /// <summary>
    /// Radio monitor response, laid out as 24-bit source and target, a response byte and a channel
    /// byte.
    /// </summary>
    public class IP_RAD_MON_RESP : IP_CallControlHeader
    {
        public uint SrcID;
        public uint TgtID;
        public byte RadMonResp;
        public byte ChannelNum;

        public IP_RAD_MON_RESP(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public IP_RAD_MON_RESP(uint id, uint source, uint target, byte radMonResp, byte channelNum)
            : base(IP.Opcodes.IP_RAD_MON_RESP, id)
        {
            this.SrcID = source;
            this.TgtID = target;
            this.RadMonResp = radMonResp;
            this.ChannelNum = channelNum;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();
                bp.PutUInt24(this.SrcID);
                bp.PutUInt24(this.TgtID);
                bp.PutByte(this.RadMonResp);
                bp.PutByte(this.ChannelNum);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                base.SetBytes(ref bp);

                this.SrcID = bp.GetUInt24();
                this.TgtID = bp.GetUInt24();
                this.RadMonResp = bp.GetByte();
                this.ChannelNum = bp.GetByte();
            }
        }
    }

    //base header used for IP_LC_CALL, IP_RCM_CALL, IP_PVT_CALL
    public class CallHeader : IP
    {
        /// <summary>
        /// Call fields shared by call packets: the wire order is a sequence byte, 24-bit source,
        /// 24-bit target, a priority byte, a 32-bit floor control tag and one control info byte,
        /// which is 13 bytes after the IP base.
        /// </summary>
        public byte i_CallSeqNumber;
        public uint i_SrcID;
        public uint i_TgtID;
        public CallPriorities i_CallPriority;
        public uint i_FloorControlTag;
        public CallControlInformation i_CallControlInfo;

        /// <summary>
        /// Creates a CallControlInformation here because SetBytes writes into its Byte property
        /// instead of replacing the object.
        /// </summary>
        public CallHeader()
        {
            i_CallPriority = CallPriorities.None;
            i_CallControlInfo = new CallControlInformation(false, false, 0, false);
        }

        public CallHeader(IP.Opcodes op, uint id, byte csn, uint source, uint target, CallPriorities cp, uint floorControlTag, CallControlInformation cci)
            : base(op, id)
        {
            this.i_CallSeqNumber = csn;
            this.i_SrcID = source;
            this.i_TgtID = target;
            this.i_CallPriority = cp;
            this.i_FloorControlTag = floorControlTag;
            this.i_CallControlInfo = cci;
        }

        /// <summary>
        /// Field order and widths here must stay identical to SetBytes, because derived RTP and
        /// burst fields are appended right after them.
        /// </summary>
        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutByte(this.i_CallSeqNumber);
            bp.PutUInt24(this.i_SrcID);
            bp.PutUInt24(this.i_TgtID);
            bp.PutByte((byte)this.i_CallPriority);
            bp.PutUInt32(this.i_FloorControlTag);
            bp.PutByte(this.i_CallControlInfo.Byte);
            return bp;
        }

        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);
            this.i_CallSeqNumber = bp.GetByte();
            this.i_SrcID = bp.GetUInt24();
            this.i_TgtID = bp.GetUInt24();
            this.i_CallPriority = (CallPriorities)bp.GetByte();
            this.i_FloorControlTag = bp.GetUInt32();
            // Assigns into the existing instance, so i_CallControlInfo must be non-null before
            // parsing; both constructors provide one when given a non-null value.
            this.i_CallControlInfo.Byte = bp.GetByte();
        }
    }

    /// <summary>
    /// Adds the 12-byte RTP header (two flag bytes, a 16-bit sequence, a 32-bit timestamp and a
    /// 32-bit SSRC) after the call header.
    /// </summary>
    public class RTPHeader : CallHeader
    {
        public byte r_Version;
        public byte r_Padding;
        public byte r_Extension;
        public byte r_CSRCCount;
        public byte r_Marker;
        public PayloadTypes r_PayloadType;
        public ushort r_SequenceNumber;
        public uint r_Timestamp;
        public uint r_SSRC;

        /// <summary>
        /// Version starts at 2 and everything else starts at zero, so a freshly built header
        /// serializes with version 2.
        /// </summary>
        public RTPHeader()
        {
            r_Version = 2;
            r_Padding = 0;
            r_Extension = 0;
            r_CSRCCount = 0;
            r_Marker = 0;
            r_PayloadType = 0;
            r_SequenceNumber = 0;
            r_Timestamp = 0;
            r_SSRC = 0;
        }

        /// <summary>
        /// First byte packs CSRC count (4 bits), extension (1), padding (1) and version (2) in that
        /// write order; the second byte packs a 7-bit payload type and the marker bit.
        /// </summary>
        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutBits(4, r_CSRCCount);
            bp.PutBits(1, r_Extension);
            bp.PutBits(1, r_Padding);
            bp.PutBits(2, r_Version);
            bp.PutBits(7, (uint)r_PayloadType);
            bp.PutBits(1, r_Marker);
            bp.PutUShort16(r_SequenceNumber);
            bp.PutUInt32(r_Timestamp);
            bp.PutUInt32(r_SSRC);
            return bp;
        }

        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);
            // The 4 CSRC bits are read only to advance the cursor; the stored count is then forced
            // to 0.
            r_CSRCCount = bp.GetByteFromNextBits(4);
            r_CSRCCount = 0; //There should never be any set outside of a CSBK
            r_Extension = bp.GetByteFromNextBits(1);
            r_Padding = bp.GetByteFromNextBits(1);
            r_Version = bp.GetByteFromNextBits(2);
            // Version is likewise forced to 2 after its two bits are consumed, whatever the packet
            // contained.
            r_Version = 2; //this should always be 2 for DMR
            r_PayloadType = (PayloadTypes)bp.GetByteFromNextBits(7);
            r_Marker = bp.GetByteFromNextBits(1);
            r_SequenceNumber = bp.GetUShort16();
            r_Timestamp = bp.GetUInt32();
            r_SSRC = bp.GetUInt32();
            // SSRC is read to keep the cursor aligned for the burst fields that follow, then
            // stored as 0.
            r_SSRC = 0; //source is always 0
        }

        public enum PayloadTypes
        {
            IsNotLastFrame = 93,
            IsLastFrame = 94,
            IsPreamble = 221,
        }
    }

    /// <summary>
    /// Repeater burst payload that follows the RTP header: data type and slot bit, status byte,
    /// length, signal bits and data size, then for some types LC bytes, a CRC and a slot type byte,
    /// with optional RSSI.
    /// </summary>
    public class RepeaterBurstHeader : RTPHeader
    {
        public DataStatus b_dataStatus;         //Constants, stream errors
        public DataTypes b_dataType;            //Used to set various things... is it a CSBK, data...etc.
        public byte b_SlotNumber;               //1 = Slot 1 2 = Slot 2
        public ushort b_lengthInWords;          //number of 9 byte blocks
        public EmbSigBits b_SigBits;            //RSSI, End of Message...etc
        public ushort b_dataSize;               //number of bits of Info, CSBK, or RS for data blocks
        public byte[] b_LC;                     //LC (due to no idle)
        public uint b_CRC;                      //CRC (prevents packet combining)
        public SlotType b_slotType;
        public float b_RSSIValue;

        /// <summary>
        /// Only the slot type is set here, so the other class-typed fields stay null until SetBytes
        /// assigns them.
        /// </summary>
        public RepeaterBurstHeader()
        {
            b_slotType = new SlotType(SlotType.DataTypes.CSBK, 0);
        }
        /// <summary>
        /// Sets every field to a default before parsing, because SetBytes returns early for noise
        /// and voice bursts and leaves the remaining fields untouched.
        /// </summary>
        public RepeaterBurstHeader(byte[] bytes)
        {
            b_dataStatus = new DataStatus(false, false, false, false, false);
            b_dataType = DataTypes.ESyncHeader;
            b_SlotNumber = 0;
            b_lengthInWords = 0;
            b_SigBits = new EmbSigBits(false, false, false, EmbSigBits.SyncType.UnknownSync);
            b_dataSize = 0;
            b_LC = new byte[9];
            b_CRC = 0;
            b_slotType = new SlotType(SlotType.DataTypes.CSBK, 0);

            // Copies the input into a fresh processor and rewinds to byte 0 so that parsing starts
            // at the IP base header.
            Genesis.BitProcessor bp = new Genesis.BitProcessor();
            bp.PutBytes(bytes);
            bp.SetByteCursor(0);

            SetBytes(ref bp);
        }

        /// <summary>
        /// Writes the fields in the same order SetBytes reads them, with the LC and CRC widths
        /// chosen by the data type.
        /// </summary>
        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();

            bp.PutBits(7, (uint)b_dataType);
            bp.PutBits(1, b_SlotNumber);
            bp.PutByte((byte)b_dataStatus.Byte);

            bp.PutUShort16(b_lengthInWords);

            bp.PutBytes(b_SigBits.Bytes);

            bp.PutUShort16(b_dataSize);

            // Voice headers and terminators carry the 9-byte LC plus a 24-bit CRC, so this block
            // adds 12 bytes.
            if (b_dataType == DataTypes.VoiceHeader || b_dataType == DataTypes.VoiceTerminator)
            {
                bp.PutBytes(b_LC);
                bp.PutUInt24(b_CRC);
            }
            else if (b_dataType == DataTypes.DataHeader)
            {
                // A data header writes b_LC followed by only the low 16 bits of b_CRC.
                bp.PutBytes(b_LC);
                bp.PutUShort16((ushort)b_CRC);
            }

            // A zero byte goes before the slot type, matching the byte SetBytes skips before
            // reading the slot type.
            bp.PutByte(0);
            bp.PutByte((byte)b_slotType.Byte);

            // Moves the cursor back over the two bytes just written; ByteList still holds them, so
            // callers that take ByteList get the full packet.
            bp.ByteCursor -= 2;
            return bp;

            
        }

        /// <summary>
        /// Reads the burst fields after the RTP chain, then leaves the cursor rewound to the start
        /// of the payload area that follows the data size field.
        /// </summary>
        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);

            b_dataType = (DataTypes)bp.GetByteFromNextBits(7);
            b_SlotNumber = bp.GetByteFromNextBits(1);

            // Noise and plain voice bursts end after the type byte, so status, signal bits, LC and
            // slot type keep whatever values they had before.
            if (b_dataType == DataTypes.SyncUndetect) //this is just noise, nothing to decode
                return;
            if (b_dataType == DataTypes.Voice)
                return;

            b_dataStatus = new DataStatus(false, false, false, false, false);
            // A new DataStatus is created before its Byte is assigned, so a parse never reuses a
            // previous status object.
            b_dataStatus.Byte = bp.GetByte();

            b_lengthInWords = bp.GetUShort16();

            b_SigBits = new EmbSigBits(false, false, false, EmbSigBits.SyncType.NoSync);
            // The two signal bytes decide below whether an RSSI pair follows the slot type.
            b_SigBits.Bytes = bp.GetBytes(2).ToArray();

            b_dataSize = bp.GetUShort16();

            //if it's a terminator or header then read this in
            if (b_dataType == DataTypes.VoiceHeader || b_dataType == DataTypes.VoiceTerminator)
            {
                // Voice header and terminator: 9 LC bytes, a 24-bit CRC and one skipped byte, then
                // the slot type, for 14 bytes in all.
                b_LC = bp.GetBytes(9).ToArray();
                b_CRC = bp.GetUInt24();
                bp.ByteCursor += 1; //skip one byte

                b_slotType = new SlotType(SlotType.DataTypes.VoiceHeader, 0);
                b_slotType.Byte = bp.GetByte();

            }
            else if(b_dataType == DataTypes.CSBK || b_dataType == DataTypes.DataHeader)
            {
                // CSBK and data header: 10 LC bytes, a 16-bit CRC and one skipped byte, then the
                // slot type, which is also 14 bytes.
                b_LC = new byte[10];
                b_LC = bp.GetBytes(10).ToArray();
                b_CRC = bp.GetUShort16();
                bp.ByteCursor += 1; //skip one byte

                b_slotType = new SlotType(SlotType.DataTypes.CSBK, 0);
                b_slotType.Byte = bp.GetByte();
            }

            // The RSSI pair is read only when the signal bits flag it and at least two bytes
            // remain. Counting from the status byte, 7 header bytes plus 14 LC/CRC/slot bytes plus
            // 2 RSSI bytes is 23; rewinding 16 (or 14 when there is no RSSI, from 21) leaves the
            // cursor at byte 7, where the payload starts.
            if (b_SigBits.RSSIStatus == 1 && bp.BytesLeft >= 2)
            {
                float intPart = bp.GetByte();
                // Second byte is a fraction in 1/256ths with rounding: bytes 90 and 128 give 90 +
                // (128000 + 128) / 256000 = 90.5005, stored as -90.5005.
                float fracPart = (float)((Convert.ToDouble(bp.GetByte()) * 1000 + 128) / 256000);
                b_RSSIValue = (intPart + fracPart)*-1;

                //put the byte cursor back, since we still want to send the RSSI out in the payload
                bp.ByteCursor -= 16;
            }
            else
                bp.ByteCursor -= 14;

            
        }

        #region Nested Classes

        /// <summary>
        /// Five flag bits packed into the burst status byte; each is 0 or 1, as set by the
        /// constructor.
        /// </summary>
        public class DataStatus
        {
            public byte EmbeddedLCParity; //1 = isn't OK
            public byte CRCParity;        //1 = isn't OK
            public byte RSParity;         //1 = isn't OK
            public byte RSSIStatus;       //1 = below RSSI threshold
            public byte slotNumber;       //1 = from Slot2

            public DataStatus(bool slot2, bool belowRSSI, bool rsFailed, bool crcFailed, bool lcFailed)
            {
                slotNumber = (byte)(slot2 ? 1 : 0);
                RSSIStatus = (byte)(belowRSSI ? 1 : 0);
                RSParity = (byte)(rsFailed ? 1 : 0);
                CRCParity = (byte)(crcFailed ? 1 : 0);
                EmbeddedLCParity = (byte)(lcFailed ? 1 : 0);
            }

            /// <summary>
            /// Write order is LC parity, CRC parity, RS parity, three zero bits, RSSI status, then
            /// slot number, which makes exactly one byte.
            /// </summary>
            public byte Byte
            {
                get
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor();

                    bp.PutBit(EmbeddedLCParity);
                    bp.PutBit(CRCParity);
                    bp.PutBit(RSParity);
                    bp.PutBits(3, 0);
                    bp.PutBit(RSSIStatus);
                    bp.PutBit(slotNumber);

                    return bp.ByteList[0];
                }

                // Reads the bits back in the same order as the getter and discards the three
                // reserved bits between RS parity and RSSI status.
                set
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor();

                    bp.PutByte(value);

                    bp.ResetCursors();

                    EmbeddedLCParity = bp.GetByteFromNextBits(1);
                    CRCParity = bp.GetByteFromNextBits(1);
                    RSParity = bp.GetByteFromNextBits(1);
                    bp.GetByteFromNextBits(3);
                    RSSIStatus = bp.GetByteFromNextBits(1);
                    slotNumber = bp.GetByteFromNextBits(1);
                }
            }
        }

        /// <summary>
        /// Two-byte packed signal field. Only the burst source, RSSI flag, 2-bit sync type, slot
        /// type flag and hard-bits flag carry data; the other bits are written as zero.
        /// </summary>
        public class EmbSigBits
        {
            public SyncType Sync;
            public byte SlotType;            
            public byte SyncHardBitsPresent; //1 = Flagged as containing a Voice Sync or Data Sync
            public byte BurstSource;         //1 = Not from a Subscriber
            public byte RSSIStatus;          //1 = field contains RSSI, else it's RS

            public enum SyncType
            {
                NoSync = 0,
                VoiceSync = 1,
                DataSync = 2,
                UnknownSync = 3,
            }

            /// <summary>
            /// SyncHardBitsPresent always starts at 0 here; it is only set to another value when
            /// the Bytes setter reads it.
            /// </summary>
            public EmbSigBits(bool containsRSSI, bool fromNonSubscriber, bool slotTypePresent, SyncType syncDetected)
            {
                RSSIStatus = (byte)(containsRSSI ? 1 : 0);
                BurstSource = (byte)(fromNonSubscriber ? 1 : 0);
                SyncHardBitsPresent = 0;
                SlotType = (byte)(slotTypePresent ? 1 : 0);
                Sync = syncDetected;
            }

            /// <summary>
            /// Bit count: 4 reserved, source 1, 2 reserved, RSSI 1, sync 2, 1 reserved, slot type
            /// 1, 2 reserved, hard bits 1 and 1 reserved, for 16 bits or two bytes.
            /// </summary>
            public byte[] Bytes
            {
                get
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor();

                    bp.PutBits(4, 0);   //reserved
                    bp.PutBit(BurstSource);
                    bp.PutBits(2, 0);   //reserved
                    bp.PutBit(RSSIStatus);
                    bp.PutBits(2, (byte)Sync);  //contains sync bits
                    bp.PutBit(0);   //reserved
                    bp.PutBit(SlotType);
                    bp.PutBits(2, 0);   //reserved
                    bp.PutBit(SyncHardBitsPresent);
                    bp.PutBits(1, 0);   //reserved

                    return bp.ByteList.ToArray();
                }

                set
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor(value);
                    // Starts past the first four reserved bits and then steps over each reserved
                    // run, so the fields line up with the getter's layout.
                    bp.BitCursor = 4;                  //reserved
                    BurstSource = bp.GetBitsAsByte(1, true);
                    bp.BitCursor += 2;                 //reserved
                    RSSIStatus = bp.GetBitsAsByte(1, true);
                    Sync = (SyncType)bp.GetBitsAsByte(2, true);
                    bp.BitCursor += 1;                 //reserved
                    SlotType = bp.GetBitsAsByte(1, true);
                    bp.BitCursor += 2;                 //reserved
                    SyncHardBitsPresent = bp.GetBitsAsByte(1, true);
                }
            }
        }

        /// <summary>
        /// One-byte slot type: a 4-bit data type followed by a 4-bit color code.
        /// </summary>
        public class SlotType
        {
            public DataTypes DataType;
            public byte ColorCode;

            public enum DataTypes
            {
                PIHeader = 0,
                VoiceHeader = 1,    //ACH
                Terminator = 2,     //ACH
                CSBK = 3,
                DataHeader = 4,     //ACH
                RateHalfDataCont = 5,
                RateThreeQuarterDataCont = 6,
            }

            public SlotType(DataTypes dt, byte colorCode)
            {
                DataType = dt;
                ColorCode = colorCode;
            }

            /// <summary>
            /// Both values are written as 4-bit fields, so only their low four bits appear in the
            /// byte; a color code above 15 is not carried whole.
            /// </summary>
            public byte Byte
            {
                get
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor();

                    bp.PutBits(4, (byte)DataType);
                    bp.PutBits(4, ColorCode);

                    return bp.ByteList[0];
                }

                set
                {
                    Genesis.BitProcessor bp = new Genesis.BitProcessor();
                    bp.PutByte(value);

                    bp.ResetCursors();

                    // Reads the fields in write order, so the first nibble becomes DataType and
                    // the second becomes ColorCode.
                    DataType = (DataTypes)bp.GetBitsAsByte(4, true);
                    ColorCode = bp.GetBitsAsByte(4, true);
                }
            }
        }

        /// <summary>
        /// Burst data type codes from the 7-bit type field; the numbering differs from
        /// SlotType.DataTypes (DataHeader is 6 here but 4 there).
        /// </summary>
        public enum DataTypes
        {
            ESyncHeader = 0,
            VoiceHeader = 1,    //ACH
            VoiceTerminator = 2,     //ACH
            CSBK = 3,
            DataHeader = 6,     //ACH
            UnconfirmDataCont = 7,
            ConfirmDataCont = 8,
            Voice = 10,
            SyncUndetect = 19, //means we got a voice sync pattern, but it's not the SYNC we were looking for
            Unknown = 31,
        }
        #endregion
    }

    /// <summary>
    /// Group data call burst; its Bytes property exposes the burst serialization as a plain byte
    /// array.
    /// </summary>
    public class IP_GRP_DATA_CALL : RepeaterBurstHeader
    {
        /// <summary>
        /// Runs the parameterless burst constructor before parsing, so fields that SetBytes skips
        /// for voice or noise bursts stay null or zero.
        /// </summary>
        public IP_GRP_DATA_CALL(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();

                return bp.ByteList.ToArray();
            }
            set
            {
                // Copies the input into a new processor and rewinds to 0 before the chained parse,
                // the same steps as the RepeaterBurstHeader byte constructor.
                Genesis.BitProcessor bp = new Genesis.BitProcessor();
                bp.PutBytes(value);
                bp.SetByteCursor(0);
                base.SetBytes(ref bp);
            }
        }
    }

    /// <summary>
    /// Private data call burst; it is parsed and serialized exactly like the group data call.
    /// </summary>
    public class IP_PVT_DATA_CALL : RepeaterBurstHeader
    {
        /// <summary>
        /// Fields that SetBytes does not reach keep the values left by the parameterless burst
        /// constructor.
        /// </summary>
        public IP_PVT_DATA_CALL(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = base.GetBytes();

                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor();
                bp.PutBytes(value);
                bp.SetByteCursor(0);
                base.SetBytes(ref bp);
            }
        }
    }

    /// <summary>
    /// Call status report: after the IP base come a 4-byte peer id, a 32-bit sequence, a channel
    /// byte, a 16-bit status, 24-bit source and target, and one byte each for call type, priority,
    /// security and manufacturer.
    /// </summary>
    public class RCM_CALL_TRANSMISSION_STATUS : IP
    {
        public enum CallStatuses
        {
            Reserved = 0,
            CallStartedSuccessfully = 1,
            CallEndedSuccessfully = 2,
            RaceConditionFailure = 3,
            InvalidOrProhibitedCallFailure = 4,
            DestinationSlotBusyFailure = 5,
            SubscriberDestinationBusyFailure = 6,
            AllChannelsBusyFailure = 7,
            OTARepeatDisabledFailure = 8,
            SignalInterferenceFailure = 9,
            CWIDInProgressFailure = 10,
            TOTExpiryPrematureCallEndFailure = 11,
            TransmitInterruptedCallFailure = 12,
            HigherPriorityCallTakeoverFailure = 13,
            OtherUnknownCallFailure = 14
        }

        /// <summary>
        /// Parsing writes into this object's Bytes property, so it has to exist before SetBytes
        /// runs.
        /// </summary>
        public PeerIDField SourcePeerID;
        public uint CallSequenceNumber;
        public byte ChannelNumber;
        public CallStatuses CallStatus;
        public uint SourceID;
        public uint TargetID;
        public CallTypes CallType;
        public CallPriorities CallPriority;
        public SecurityType CallSecurityType;
        public CSBKHeader.ManufacturerIDs ManufacturerID;

        public enum CallTypes
        {
            PreamblePrivateDataCall = 0x30,
            PreambleGroupDataCall = 0x31,
            PreamblePrivateCSBKCall = 0x32,
            PreambleGroupCSBKCall = 0x33,
            PreambleEmergencyCall = 0x34,

            EmergencyCSBKAlarmRequest = 0x40,
            EmergencyCSBKAlarmResponse = 0x41,

            EmergencyVoiceCall = 0x42,

            PrivateCallRequest = 0x43,
            PrivateCallResponse = 0x44,
            CallAlertRequest = 0x45,
            CallAlertResponse = 0x46,
            RadioCheckRequest = 0x47,
            RadioCheckResponse = 0x48,
            RadioDisableRequest = 0x49,
            RadioDisableResponse = 0x4A,
            RadioEnableRequest = 0x4B,
            RadioEnableResponse = 0x4C,
            RadioMonitorRequest = 0x4D,
            RadioMonitorResponse = 0x4E,

            GroupVoiceCall = 0x4F,

            PrivateVoiceCall = 0x50,

            GroupDataCall = 0x51,

            PrivateDataCall = 0x52,

            AllCall = 0x53,

            ConfirmedDataResponse = 0x54,

            OtherCalls = 0x55,

            IPConsoleRadioUninhibitRequest = 0x56,
            IPConsoleRadioInhibitRequest = 0x57,
            IPConsoleRadioUninhibitResponse = 0x58,
            IPConsoleRadioInhibitResponse = 0x59,

            GroupPhoneCall = 0x5A,
            PrivatePhoneCall = 0x5B,
            PhoneAllCall = 0x5C,

            CallAlertNackResponse = 0x83,
            RadioMonitorNackResponse = 0x84,
            RadioInhibitOrUninhibitNackResponse = 0x85
        }

        /// <summary>
        /// Creates SourcePeerID before parsing because SetBytes fills it in place instead of
        /// replacing it.
        /// </summary>
        public RCM_CALL_TRANSMISSION_STATUS(byte[] bytes)
        {
            SourcePeerID = new PeerIDField();

            Genesis.BitProcessor bpc = new Genesis.BitProcessor(bytes);
            SetBytes(ref bpc);
        }

        /// <summary>
        /// Reads fields strictly in wire order; GetBytes writes the same sequence, so the two must
        /// change together.
        /// </summary>
        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);
            this.SourcePeerID.Bytes = bp.GetBytes(4).ToArray();
            this.CallSequenceNumber = bp.GetUInt32();
            this.ChannelNumber = bp.GetByte();
            // The status is a 16-bit field even though CallStatuses values fit in one byte.
            this.CallStatus = (CallStatuses)bp.GetUShort16();
            this.SourceID = bp.GetUInt24();
            this.TargetID = bp.GetUInt24();
            this.CallType = (CallTypes)bp.GetByte();
            this.CallPriority = (CallPriorities)bp.GetByte();
            this.CallSecurityType = (SecurityType)bp.GetByte();
            this.ManufacturerID = (CSBKHeader.ManufacturerIDs)bp.GetByte();
        }

        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutBytes(SourcePeerID.Bytes);
            bp.PutUInt32(this.CallSequenceNumber);
            bp.PutByte(this.ChannelNumber);
            bp.PutUShort16((ushort)this.CallStatus);
            bp.PutUInt24(this.SourceID);
            bp.PutUInt24(this.TargetID);
            bp.PutByte((byte)this.CallType);
            bp.PutByte((byte)this.CallPriority);
            bp.PutByte((byte)this.CallSecurityType);
            bp.PutByte((byte)this.ManufacturerID);
            return bp;
        }

        /// <summary>
        /// Converts the channel byte to a 1-based slot number; the result depends on the connection
        /// type and on data revert.
        /// </summary>
        public int GetSlotNumber(TrboConnection.Sources connectionType, bool isDataRevert)
        {
            int i;

            // For Linked Capacity Plus without data revert, ((ch - 1) % 2) + 1 maps channel 1 to
            // 1, 2 to 2 and 3 to 1; channel 0 gives -1 % 2 = -1 in C#, so the result is 0. The
            // other cases add 1 to the channel.
            if (connectionType == TrboConnection.Sources.LinkedCapacityPlus)
                if (isDataRevert)
                    i = ChannelNumber + 1; //slot 2 = CH_0  slot1 = 0;
                else
                    i = ((ChannelNumber - 1) % 2) + 1;
            else
                i = ChannelNumber + 1;

            // A negative result is logged with the inputs, and the handler is disposed; the value
            // is still returned to the caller.
            if (i < 0) 
            { 
                var eh = new ErrorHandler("GenWatchServiceLog"); 
                eh.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "Invalid Slot Number", "ConnectionType: " + connectionType.ToString() +
                    "; isDataRevert: " + isDataRevert.ToString() + "; ChannelNumber: " + ChannelNumber.ToString(),
                    GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error);
                eh.Dispose();
            }

            return i;
        }

        /// <summary>
        /// Zero-based variant of GetSlotNumber that uses the same branches without the final +1.
        /// </summary>
        public int GetSlotIndex(TrboConnection.Sources connectionType, bool isDataRevert)
        {
            int i;

            // For Linked Capacity Plus without data revert, channel 1 gives 0 and channel 2 gives
            // 1, while channel 0 gives -1 because C# keeps the sign of the dividend in %.
            if (connectionType == TrboConnection.Sources.LinkedCapacityPlus)
                if (isDataRevert)
                    i = ChannelNumber; //slot 2 = CH_0  slot1 = 0;
                else
                    i = ((ChannelNumber - 1) % 2);
            else
                i = ChannelNumber;

            // With the example above, channel 0 produces -1, so the inputs are logged before that
            // value is returned.
            if (i < 0) { var eh = new ErrorHandler("GenWatchServiceLog"); eh.LogError(System.Reflection.MethodBase.GetCurrentMethod(), "Invalid Slot Index", "ConnectionType: " + connectionType.ToString() +
                    "; isDataRevert: " + isDataRevert.ToString() + "; ChannelNumber: " + ChannelNumber.ToString(), GenWatchPacketClasses.SysLogPacket.SysLogLevels.Error); eh.Dispose(); }

            return i;
        }

    }

    /// <summary>
    /// Notification carrying one call state byte per repeater slot, read and written in slot 1 then
    /// slot 2 order.
    /// </summary>
    public class RCM_CALL_CONTROL_NOTIFICATION : IP
    {
        public RepeaterCallStates Slot1CallState;
        public RepeaterCallStates Slot2CallState;

        public RCM_CALL_CONTROL_NOTIFICATION(byte[] bytes)
        {
            Genesis.BitProcessor bpc = new Genesis.BitProcessor(bytes);
            SetBytes(ref bpc);
        }

        public override void SetBytes(ref Genesis.BitProcessor bp)
        {
            base.SetBytes(ref bp);
            this.Slot1CallState = (RepeaterCallStates)bp.GetByte();
            this.Slot2CallState = (RepeaterCallStates)bp.GetByte();
        }

        public override Genesis.BitProcessor GetBytes()
        {
            Genesis.BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)this.Slot1CallState);
            bp.PutByte((byte)this.Slot2CallState);
            return bp;
        }

        public enum RepeaterCallStates
        {
            Reserved = 0,
            ActiveRepeat = 1,
            Idle = 2,
            SlotDisabled = 3,
            SlotReenabled = 4,
        }
    }
}
