/*
 * Converts two wireline call-control payloads and a set of XNL messages between raw bytes and
 * typed fields. Each IP_CALL_CONTROL subclass takes bytes through its constructor into SetBytes,
 * which lets the base class read its part of the stream first, then reads its own fields in a
 * fixed order and ends with the protocol-version fields. GetBytes writes the same fields back in
 * the same order, and FillPacketFields copies them as text into a GenWatch packet's decoder
 * fields. Each XNL struct has a Bytes property whose getter builds bytes with ByteSetter and whose
 * setter parses them with ByteReader. Every struct except the header starts with the 14-byte
 * header, so moving a field means changing both the read path and the write path.
 */
using System;
using System.Linq;
using System.Text;
using Genesis;
using Genesis.Helper_Classes;

namespace GW_Trbo
{
    /// <summary>
    /// A CSBK call payload on the wireline link: slot, call identity, source and target,
    /// manufacturer id, eight argument bytes and a raw RSSI reading.
    /// </summary>
    public class WL_VC_CSBK_CALL : IP_CALL_CONTROL
    {
        public IP_CALL_CONTROL.SlotNumbers SlotNumber;
        public UInt32 CallId;
        public RCM_CALL_TRANSMISSION_STATUS.CallTypes CallType;
        public uint SourceId;
        public uint TargetId;
        /// <summary>
        /// Cast straight from the wire byte, so a value outside ManufacturerIds is kept and prints
        /// as its number.
        /// </summary>
        public ManufacturerIds Mfid;

         public enum ManufacturerIds
        {
            StandardFeature = 0x01,
            RalroMexProprietaryFeature = 0x10
        }
        /// <summary>
        /// SetBytes always fills this with exactly eight bytes, but GetBytes writes whatever length
        /// it holds; keep it at eight so output parses back with the same layout.
        /// </summary>
        public byte[] CsbkArguments;
	    public UInt16 RawRssi;

         /// <summary>
         /// All parsing happens here, and the overriding SetBytes is the one that runs, so base
         /// fields are read before this class's fields.
         /// </summary>
         public WL_VC_CSBK_CALL(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        public override void SetBytes(ref BitProcessor bp)
        {
            // The reader is sequential, so the base must consume its fields first; reading this
            // class's fields first would shift every offset.
            base.SetBytes(ref bp);
            SlotNumber = (SlotNumbers)bp.GetByte();
            CallId = bp.GetUInt32();
            CallType = (RCM_CALL_TRANSMISSION_STATUS.CallTypes)bp.GetByte();
            SourceId = bp.GetUInt32();
            TargetId = bp.GetUInt32();
            // One byte between TargetId and Mfid is read and discarded. GetBytes writes 0x00 in
            // its place, so a round trip does not keep the original value.
            bp.GetByte();
            Mfid = (ManufacturerIds)bp.GetByte();
            CsbkArguments = bp.GetBytes(8).ToArray();
            RawRssi = bp.GetUShort16();
            // The protocol-version fields follow the fixed fields and must stay last, both here
            // and in GetBytes.
            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            // Starts from the writer the base has already filled, so this payload follows the base
            // fields exactly as SetBytes expects.
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)SlotNumber);
            bp.PutUInt32(CallId);
            bp.PutByte((byte)CallType);
            bp.PutUInt32(SourceId);
            bp.PutUInt32(TargetId);
            // Filler for the byte that SetBytes skips.
            bp.PutByte((byte)0x00);
            bp.PutByte((byte)Mfid);
            bp.PutBytes(CsbkArguments);
            bp.PutUShort16(RawRssi);
            GetBytesFromProtocolVersionFields(ref bp);
            return bp;
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            // Base fields go in first, then the wireline values are added as ToString text. An
            // enum holding an undefined value shows as digits, so an Mfid of 0x02 shows as "2".
            base.FillPacketFields(ref apacket);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot Number", SlotNumber.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call ID", CallId.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call Type", CallType.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Source ID", SourceId.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Target ID", TargetId.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Manufacturer ID", Mfid.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Raw RSSI", RawRssi.ToString(), true);
        }
    }

    /// <summary>
    /// Status reply to a wireline channel-control request: the slot and call it concerns, how far
    /// the request got, and a decline reason.
    /// </summary>
    public class WL_VC_CHNL_CTRL_STATUS : IP_CALL_CONTROL
    {
        /// <summary>
        /// Members after Received count up, so Transmitting is 2 and TransmissionSuccessful is 3; 4
        /// is not a member and Declined is 5.
        /// </summary>
        public enum ChannelControlRequestStatuses
        {
            Received = 0x01,
            Transmitting,
            TransmissionSuccessful,
            Declined = 0x05
        }

        public enum DeclineReasonCodes
        {
            RaceConditionFailure = 0x03,
            DestinationSlotBusyFailure = 0x05,
            AllChannelsBusyFailure = 0x07,
            OtaRepeatDisabledFailure = 0x08,
            SignalInterferenceFailure = 0x09,
            CwidInProgressFailure = 0x0A,
            HigherPriorityCallTakeoverFailure = 0x0D,
            NonRestChannelRepeater = 0x82,
            UndefinedCallFailure = 0x85,
            AllCallIsOngoing = 0xA6
        }

        public SlotNumbers SlotNumber;
        public uint CallId;
        public RCM_CALL_TRANSMISSION_STATUS.CallTypes CallType;
        public ChannelControlRequestStatuses ChannelControlStatus;
        /// <summary>
        /// Read and written in every message whatever ChannelControlStatus is. A byte that is not a
        /// listed code still casts and prints as its number.
        /// </summary>
        public DeclineReasonCodes DeclineReasonCode;


        public WL_VC_CHNL_CTRL_STATUS(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }


        /// <summary>
        /// After the base part come a slot byte, a UInt32 call id, a call type byte, a status byte
        /// and a reason byte, then the protocol-version fields.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            SlotNumber = (SlotNumbers)bp.GetByte();
            CallId = bp.GetUInt32();
            CallType = (RCM_CALL_TRANSMISSION_STATUS.CallTypes)bp.GetByte();
            ChannelControlStatus = (ChannelControlRequestStatuses)bp.GetByte();
            DeclineReasonCode = (DeclineReasonCodes)bp.GetByte();
            SetProtocolVersionFieldsFromBytes(bp);
        }

        /// <summary>
        /// Mirrors SetBytes field for field, so bytes produced here parse back to the same values.
        /// </summary>
        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)SlotNumber);
            bp.PutUInt32(CallId);
            bp.PutByte((byte)CallType);
            bp.PutByte((byte)ChannelControlStatus);
            bp.PutByte((byte)DeclineReasonCode);
            GetBytesFromProtocolVersionFields(ref bp);
            return bp;
        }
       

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot Number", SlotNumber.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call ID", CallId.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call Type", CallType.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Channel Control Status", ChannelControlStatus.ToString(), true);
            GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Decline Reason Code", DeclineReasonCode.ToString(), true);
        }
    }

    /// <summary>
    /// Constants, opcodes and message structs for the XNL exchange; the structs keep no link state
    /// and only map between bytes and fields.
    /// </summary>
    public class XNL
    {
        /// <summary>
        /// The header is 2 (msg_len) + 2 (opcode) + 1 + 1 + 2 + 2 + 2 + 2 = 14 bytes, which is what
        /// xnl_msg_hdr_t.Bytes writes.
        /// </summary>
        public const UInt16 XNL_MSG_HDR_SIZE = 14;
        /// <summary>
        /// The auth key request has only a header, so its size is the header size.
        /// </summary>
        public const UInt16 XNL_AUTH_KEY_REQ_SIZE = 14;
        /// <summary>
        /// 14-byte header + 2 preferred address + 1 device type + 1 auth index + 8 auth key = 26.
        /// </summary>
        public const UInt16 XNL_CONNECTION_REQUEST_SIZE = 26;
        /// <summary>
        /// The data message ack also has only a header.
        /// </summary>
        public const UInt16 XNL_DATA_MSG_ACK_SIZE = 14;
        public const byte XNL_SUCESS = 1;
        public const byte XNL_FAILURE = 0;
        // The value is not known from the code.
        public enum DeviceType { XNL_CLIENT = 0xF0 };
        /// <summary>
        /// Members after the first count up from 2: master query 3, auth key request 4, reply 5,
        /// connection request 6, reply 7, sysmap request 8, sysmap broadcast 9. Value 10 is
        /// skipped, the data message is 11 and its ack is 12.
        /// </summary>
        public enum Opcodes { XNL_MASTER_STATUS_BROADCAST = 2, XNL_DEVICE_MASTER_QUERY, XNL_AUTH_KEY_REQ, XNL_AUTH_KEY_REPLY, XNL_CONNECTION_REQUEST, XNL_CONNECTION_REPLY, XNL_DEVICE_SYSMAP_REQUEST, XNL_SYSMAP_BRDCST, XNL_DATA_MSG = 11, XNL_DATA_MSG_ACK };

        /// <summary>
        /// The common header that every XNL message struct below embeds as its first 14 bytes.
        /// </summary>
        public struct xnl_msg_hdr_t
        {
            public UInt16 msg_len;
            public Opcodes xnl_opcode;
            public byte protocol_id;
            public byte xnl_flag;
            public UInt16 dst_addr;
            public UInt16 src_addr;
            public UInt16 trans_id;
            /// <summary>
            /// Stored as its own field; nothing here checks it against msg_len or against the bytes
            /// that follow.
            /// </summary>
            public UInt16 payload_len;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddUshort(msg_len, true);
                    // The opcode goes on the wire as two bytes, so the enum is narrowed through
                    // int to ushort.
                    bs.AddUshort((ushort)(int)xnl_opcode, true);
                    bs.AddByte(protocol_id);
                    bs.AddByte(xnl_flag);
                    bs.AddUshort(dst_addr, true);
                    bs.AddUshort(src_addr, true);
                    bs.AddUshort(trans_id, true);
                    bs.AddUshort(payload_len, true);
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    // Each 16-bit number is taken as two bytes with the flag true and decoded by
                    // BitConverter, matching the AddUshort(..., true) calls in the getter.
                    msg_len = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    // Any 16-bit value is accepted; one that is not an Opcodes member is kept as
                    // its raw number.
                    xnl_opcode = (Opcodes)BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    protocol_id = br.GetNextByte();
                    xnl_flag = br.GetNextByte();
                    dst_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    src_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    trans_id = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    payload_len = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                }
            }

            /// <summary>
            /// A struct constructor must assign every field before it can call a member such as the
            /// Bytes setter, so the fields are zeroed before the parse.
            /// </summary>
            public xnl_msg_hdr_t(byte[] bytes)
            {
                msg_len = 0;
                xnl_opcode = (Opcodes)0;
                protocol_id = 0;
                xnl_flag = 0;
                dst_addr = 0;
                src_addr = 0;
                trans_id = 0;
                payload_len = 0;
                Bytes = bytes;
            }
        };

        public struct xnl_master_status_broadcast_t
        {
            public xnl_msg_hdr_t msg_hdr;
            public uint xnl_ver;
            public UInt16 master_logical_id;
            public bool is_data_msg_sent;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    bs.AddUint(xnl_ver, true);
                    bs.AddUshort(master_logical_id, true);
                    bs.AddBool(is_data_msg_sent, true);


                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    // Takes the first 14 bytes as the header, which leaves the reader at the
                    // version field.
                    msg_hdr.Bytes = br.GetNextBytes(XNL_MSG_HDR_SIZE, false);
                    // The version arrives as two 16-bit halves: the first becomes the high half
                    // after the shift and the second is ORed in as the low half, so halves 0x0001
                    // and 0x0002 give 0x00010002.
                    xnl_ver = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    xnl_ver <<= 16;
                    xnl_ver |= BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    master_logical_id = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    // BitConverter.ToBoolean returns true for any nonzero byte, so only 0 reads as
                    // false.
                    is_data_msg_sent = BitConverter.ToBoolean(br.GetNextBytes(1, true), 0);
                }
            }

            public xnl_master_status_broadcast_t(byte[] bytes)
            {
                // Every field is assigned first, following the same struct-constructor rule; the
                // setter then overwrites them.
                msg_hdr = new xnl_msg_hdr_t();
                xnl_ver = 0;
                master_logical_id = 0;
                is_data_msg_sent = false;
                Bytes = bytes;
            }

        };

        /// <summary>
        /// A header-only message whose Bytes passes straight through to the embedded header.
        /// Assigning msg_hdr.Bytes works because msg_hdr is a field, so the setter changes the
        /// stored copy in place.
        /// </summary>
        public struct xnl_device_master_query
        {
            public xnl_msg_hdr_t msg_hdr;

            public byte[] Bytes
            {
                get { return msg_hdr.Bytes; }
                set { msg_hdr.Bytes = value; }
            }
        };

        /// <summary>
        /// Header-only, like the master query.
        /// </summary>
        public struct xnl_auth_key_request_t
        {
            public xnl_msg_hdr_t msg_hdr;

            public byte[] Bytes
            {
                get { return msg_hdr.Bytes; }
                set { msg_hdr.Bytes = value; }
            }
        };


        public struct xnl_auth_key_reply_t
        {
            public xnl_msg_hdr_t msg_hdr;
            public UInt16 tmp_xnl_addr;
            /// <summary>
            /// Eight bytes when parsed; the getter appends whatever length the array has.
            /// </summary>
            public byte[] auth_seed;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    bs.AddUshort(tmp_xnl_addr, true);
                    bs.AddByteArray(auth_seed);
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    msg_hdr.Bytes = br.GetNextBytes(XNL_MSG_HDR_SIZE, false);
                    tmp_xnl_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    // The seed follows the 2-byte temporary address and is taken as raw bytes with
                    // the flag false.
                    auth_seed = br.GetNextBytes(8, false);
                }

            }

            /// <summary>
            /// Starts with an 8-byte array, which the parse then replaces.
            /// </summary>
            public xnl_auth_key_reply_t(byte[] bytes)
            {
                msg_hdr = new xnl_msg_hdr_t();
                tmp_xnl_addr = 0;
                auth_seed = new byte[8];
                Bytes = bytes;
            }
        };

        public struct xnl_conn_request_t
        {
            public xnl_msg_hdr_t msg_hdr;
            public UInt16 preferred_xnl_addr;
            public byte dev_type;
            public byte auth_index;
            /// <summary>
            /// Set this to eight bytes before reading Bytes so the result is
            /// XNL_CONNECTION_REQUEST_SIZE (26) bytes long.
            /// </summary>
            public byte[] auth_key;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    bs.AddUshort(preferred_xnl_addr, true);
                    bs.AddByte(dev_type);
                    bs.AddByte(auth_index);
                    bs.AddByteArray(auth_key);

                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    msg_hdr.Bytes = br.GetNextBytes(XNL_MSG_HDR_SIZE, false);
                    preferred_xnl_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    dev_type = br.GetNextByte();
                    auth_index = br.GetNextByte();
                    auth_key = br.GetNextBytes(8, false);
                }
            }
        }

        /// <summary>
        /// Reply to a connection request: a result byte, a transaction id base, the assigned and
        /// logical addresses, and an 8-byte encrypted seed.
        /// </summary>
        public struct xnl_conn_reply_t
        {
            public xnl_msg_hdr_t msg_hdr;
            public byte result_code;
            public byte trans_id_base;
            public UInt16 assigned_xnl_addr;
            public UInt16 logical_addr;
            public byte[] encrypted_seed;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    bs.AddByte(result_code);
                    bs.AddByte(trans_id_base);
                    bs.AddUshort(assigned_xnl_addr, true);
                    bs.AddUshort(logical_addr, true);
                    bs.AddByteArray(encrypted_seed);
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    // The literal 14 is the same value as XNL_MSG_HDR_SIZE.
                    msg_hdr.Bytes = br.GetNextBytes(14, false);
                    result_code = br.GetNextByte();
                    trans_id_base = br.GetNextByte();
                    assigned_xnl_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    logical_addr = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    encrypted_seed = br.GetNextBytes(8, false);
                }

            }

            public xnl_conn_reply_t(byte[] bytes)
            {
                msg_hdr = new xnl_msg_hdr_t();
                result_code = 0;
                trans_id_base = 0;
                assigned_xnl_addr = 0;
                logical_addr = 0;
                encrypted_seed = new byte[8];
                Bytes = bytes;
            }
        }

        /// <summary>
        /// A system map broadcast whose array length is carried in the message itself.
        /// </summary>
        public struct xnl_sysmap_brdcst_t
        {
            public xnl_msg_hdr_t msg_hdr;
            public UInt16 size_of_sysmap;
            public byte[] sysmap_arry;

            public byte[] Bytes
            {
                get
                {
                    ByteSetter bs = new ByteSetter();
                    bs.AddByteArray(msg_hdr.Bytes);
                    // Written as stored rather than taken from sysmap_arry.Length, so the two must
                    // agree for the output to parse back.
                    bs.AddUshort(size_of_sysmap, true);
                    bs.AddByteArray(sysmap_arry);
                    return bs.ToArray();
                }
                set
                {
                    ByteReader br = new ByteReader(value);
                    msg_hdr.Bytes = br.GetNextBytes(14, false);
                    size_of_sysmap = BitConverter.ToUInt16(br.GetNextBytes(2, true), 0);
                    // Takes exactly size_of_sysmap bytes after the 16-byte prefix; a count of 6,
                    // for example, takes bytes 16 to 21.
                    sysmap_arry = br.GetNextBytes(size_of_sysmap, false);
                }

            }

            public xnl_sysmap_brdcst_t(byte[] bytes)
            {
                msg_hdr = new xnl_msg_hdr_t();
                size_of_sysmap = 0;
                // A one-byte placeholder so the field is assigned before the setter replaces it.
                sysmap_arry = new byte[1];
                Bytes = bytes;
            }
        };

        public struct xnl_data_msg_ack_t
        {
            public xnl_msg_hdr_t msg_hdr;

            public byte[] Bytes
            {
                get
                {
                    return msg_hdr.Bytes;
                }
                set
                {
                    msg_hdr.Bytes = value;
                }
            }
            /// <summary>
            /// Passes the bytes to the header's own constructor instead of the Bytes setter. The
            /// parse is the same, because Bytes only wraps the header.
            /// </summary>
            public xnl_data_msg_ack_t(byte[] bytes)
            {
                msg_hdr = new xnl_msg_hdr_t(bytes);
            }

        }

    }
}
