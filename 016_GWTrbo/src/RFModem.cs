/*
 * Defines how DMR link control words and data headers are packed into bytes and read back, using a
 * Genesis BitProcessor. Each PDU struct builds its bytes in its Bytes getter, or in GetBytes for
 * the link control types. Its Bytes setter, or SetBytes, reads the fields back in the same bit
 * order, so a value written and then read lands in the same fields. Each databrdcst_payload_*
 * struct wraps one PDU between a 16-bit data type and a CRC field. Its setter cuts a fixed 9- or
 * 10-byte slice from the middle and passes it to the inner PDU's Bytes setter. The enums name the
 * codes these fields carry.
 */
using System;
using Genesis;

namespace GW_Trbo
{
	public class RFModem
	{
		public RFModem()
		{
		}

		/// <summary>
		/// Opcode values carried in the 6-bit opcode field of the link control structs below; every
		/// listed value is at most 0x3D, so each fits in those 6 bits.
		/// </summary>
		public enum FULL_LINK_CONTROL_OPCODE
		{
			GROUP_VOICE = 0x00,
			PRIVATE_VOICE = 0x03,
			CP_GROUP_VOICE = 0x04,
			CP_PRIVATE_VOICE = 0x07,
			DATA = 0x30,
			AckRspU = 0x20,
			CallAlertReq= 0x1F,
			EmrgAlrmReq= 0x27,
			RadMonCom= 0x1D,
			ExtFnctCmd = 0x24,
			/// <summary>
			/// ExtFnctRsp has the same value as ExtFnctCmd, so an opcode parsed as 0x24 compares
			/// equal to both names and the two cannot be told apart after parsing.
			/// </summary>
			ExtFnctRsp = 0x24,
			BRActivation = 0x38,
			Preamble = 0x3D
		}

		/// <summary>
		/// Carried in a 4-bit field of the data headers, so only codes 0 to 15 can be represented.
		/// </summary>
		public enum SAP_IDENTIFIER
		{
			UNIFIED_DATA_TRANSPORT = 0,
			TCP_HEADER_COMPRESSION = 2,
			UDP_HEADER_COMPRESSION = 3,
			IP_BASED_PACKET_DATA = 4,
			ADDRESS_RESOLUTION_PROTOCOL = 5,
			PROPRIETARY_PACKET_DATA = 9,
			SHORT_DATA = 10
		}

		/// <summary>
		/// Written as the first 16 bits of every databrdcst_payload_* wrapper in this file; a value
		/// read from the wire is cast without checking, so a code not listed here becomes an
		/// unnamed enum value rather than an error.
		/// </summary>
		public enum DMR_DATA_TYPE
		{
			VOICE_HEADER = 1,
			VOICE_OR_DATA_TERMINATOR = 2,
			CSBK = 3,
			DATA_HEADER = 6,
			IDLE = 9
		}

		/// <summary>
		/// Stored in the 4-bit format field of the data headers; all listed values are 15 or less.
		/// </summary>
		public enum DATA_PACKET_FORMAT
		{
			UNIFIED_DATA_TRANSPORT = 0,
			RESPONSE_PACKET = 1,
			UNCONFIRMED_DATA = 2,
			CONFIRMED_DATA = 3,
			SHORT_DATA_DEFINED = 13,
			SHORT_DATA_RAW = 14,
			PROPRIETARY_DATA_PACKET = 15,
		}

		/// <summary>
		/// Wire layout is a 2-byte data type, a 9-byte group voice link control and a 3-byte CRC,
		/// 14 bytes in all; the CRC is only stored and copied here, never computed or checked.
		/// </summary>
		public struct databrdcst_payload_voice_header
		{
			public DMR_DATA_TYPE dmr_data_type;
			public DMR_Group_Voice_Link_Control_PDU dmr_group_voice_LC;
			public UInt32 dmr_group_voice_crc;

			public databrdcst_payload_voice_header(byte[] bytes)
			{
				// A struct constructor must assign every field before it may call an instance
				// member, so all three fields are set before the Bytes setter runs.
				this.dmr_data_type = 0;
				this.dmr_group_voice_LC = new RFModem.DMR_Group_Voice_Link_Control_PDU();
				this.dmr_group_voice_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					// The group voice link control getter yields 9 bytes (one byte of opcode and
					// flags, feature set, service options and two 24-bit addresses), which matches
					// the 9-byte slice the setter reads.
					databits.PutBytes(dmr_group_voice_LC.Bytes);

					databits.PutUInt24(dmr_group_voice_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor();
					bp.PutBytes(value);
					// The cursor is moved back to byte 0 after loading so the reads below start at
					// the data type rather than after the appended input.
					bp.SetByteCursor(0);

					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					// Because dmr_group_voice_LC is a field, not a property, setting its Bytes
					// changes the stored struct in place instead of a temporary copy.
					this.dmr_group_voice_LC.Bytes = bp.GetBytes(9).ToArray();

					this.dmr_group_voice_crc = bp.GetUInt24();
				}
			}
		}
		

		/// <summary>
		/// Same 2 + 9 + 3 byte layout as the group voice wrapper, but the 9 middle bytes are
		/// decoded with the Capacity Plus field layout.
		/// </summary>
		public struct databrdcst_payload_capplus_voice_header
		{
			public DMR_DATA_TYPE dmr_data_type;
			public DMR_CapPlus_Voice_Link_Control_PDU dmr_capplus_voice_LC;
			public UInt32 dmr_group_voice_crc;

			public databrdcst_payload_capplus_voice_header(byte[] bytes)
			{
				this.dmr_data_type = 0;
				this.dmr_capplus_voice_LC = new RFModem.DMR_CapPlus_Voice_Link_Control_PDU();
				this.dmr_group_voice_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					databits.PutBytes(dmr_capplus_voice_LC.Bytes);

					databits.PutUInt24(dmr_group_voice_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor();
					bp.PutBytes(value);
					bp.SetByteCursor(0);

					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					// The Capacity Plus link control is also 9 bytes long (1 + 1 + 1 + 3 + 1 + 2),
					// so the same slice length as the group voice wrapper applies.
					this.dmr_capplus_voice_LC.Bytes = bp.GetBytes(9).ToArray();

					this.dmr_group_voice_crc = bp.GetUInt24();
				}
			}
		}

		/// <summary>
		/// Layout is 6-bit opcode, reserved bit, protect bit, feature set byte, service options
		/// byte, then 24-bit group and 24-bit source addresses: 9 bytes in total.
		/// </summary>
		public struct DMR_Group_Voice_Link_Control_PDU
		{
			public bool protect_flag;
			public bool reserved;
			public FULL_LINK_CONTROL_OPCODE full_link_control_opcode;
			public byte feature_set_id;
			public byte service_options;
			public UInt32 group_address;
			public UInt32 source_address;

			/// <summary>
			/// Only the top bit of service_options is tested: 0x80 or 0xC3 gives true, while 0x40
			/// or 0x7F gives false.
			/// </summary>
			public bool emergency { get { return ((service_options & 0x80) == 0x80); } }

			public DMR_Group_Voice_Link_Control_PDU(byte[] bytes)
			{
				this.protect_flag = false;
				this.reserved = false;
				this.full_link_control_opcode = FULL_LINK_CONTROL_OPCODE.GROUP_VOICE;
				this.feature_set_id = 0x00;
				this.service_options = 0x00;
				this.group_address = 0x000000;
				this.source_address = 0x000000;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					// Serialises through GetBytes so the byte form and the bit writes have one
					// definition; the result is a fresh array each call.
					return GetBytes().ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor();
					bp.PutBytes(value);
					bp.SetByteCursor(0);

					SetBytes(ref bp);
				}
			}

			/// <summary>
			/// Returns the BitProcessor rather than an array so a caller can keep appending fields
			/// after the link control.
			/// </summary>
			public BitProcessor GetBytes()
			{

				BitProcessor lcbits = new BitProcessor();
				// Opcode, reserved and protect share the first byte, 6 + 1 + 1 bits, in this
				// order; SetBytes must read them in the same order.
				lcbits.PutBits(6, (byte)full_link_control_opcode);
				lcbits.PutBit(this.reserved ? (byte)1 : (byte)0);
				lcbits.PutBit(this.protect_flag ? (byte)1 : (byte)0);
				lcbits.PutByte(this.feature_set_id);
				lcbits.PutByte(this.service_options);
				lcbits.PutUInt24(this.group_address);
				lcbits.PutUInt24(this.source_address);

				return lcbits;
			}

			/// <summary>
			/// Reads from wherever the processor's cursor is and advances it past 9 bytes; passed
			/// by ref so the caller's processor sees the moved cursor.
			/// </summary>
			public void SetBytes(ref BitProcessor bp)
			{
				this.full_link_control_opcode = (FULL_LINK_CONTROL_OPCODE)bp.GetByteFromNextBits(6);
				this.reserved = bp.GetByteFromNextBits(1) == 1;
				this.protect_flag = bp.GetByteFromNextBits(1) == 1;
				this.feature_set_id = bp.GetByte();


				this.service_options = bp.GetByte();

				this.group_address = bp.GetUInt24();
				this.source_address = bp.GetUInt24();
			}
		}

		/// <summary>
		/// Differs from the group voice layout after service_options: a 24-bit target address, a
		/// 1-byte rest channel id and only a 16-bit source address, keeping the total at 9 bytes.
		/// </summary>
		public struct DMR_CapPlus_Voice_Link_Control_PDU
		{
			public bool protect_flag;
			public bool reserved;
			public FULL_LINK_CONTROL_OPCODE full_link_control_opcode;
			public byte feature_set_id;
			public byte service_options;
			public UInt32 target_address;
			public byte rest_channel_id;
			/// <summary>
			/// Only 16 bits wide on the wire, so source addresses above 0xFFFF cannot be carried in
			/// this struct.
			/// </summary>
			public UInt16 source_address;

			public bool emergency { get { return ((service_options & 0x80) == 0x80); } }

			public DMR_CapPlus_Voice_Link_Control_PDU(byte[] bytes)
			{
				this.protect_flag = false;
				this.reserved = false;
				this.full_link_control_opcode = FULL_LINK_CONTROL_OPCODE.GROUP_VOICE;
				this.feature_set_id = 0x00;
				this.service_options = 0x00;
				this.target_address = 0x000000;
				this.rest_channel_id = 0x0;
				this.source_address = 0x000000;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					return GetBytes().ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor();
					bp.PutBytes(value);
					bp.SetByteCursor(0);

					SetBytes(ref bp);
				}
			}

			public BitProcessor GetBytes()
			{

				BitProcessor lcbits = new BitProcessor();
				lcbits.PutBits(6, (byte)full_link_control_opcode);
				lcbits.PutBit(this.reserved ? (byte)1 : (byte)0);
				lcbits.PutBit(this.protect_flag ? (byte)1 : (byte)0);
				lcbits.PutByte(this.feature_set_id);
				lcbits.PutByte(this.service_options);
				lcbits.PutUInt24(this.target_address);
				// The rest channel byte must sit between target and source, since SetBytes reads
				// the fields back in this exact order.
				lcbits.PutByte(this.rest_channel_id);
				lcbits.PutUShort16(this.source_address);

				return lcbits;
			}

			public void SetBytes(ref BitProcessor bp)
			{
				this.full_link_control_opcode = (FULL_LINK_CONTROL_OPCODE)bp.GetByteFromNextBits(6);
				this.reserved = bp.GetByteFromNextBits(1) == 1;
				this.protect_flag = bp.GetByteFromNextBits(1) == 1;
				this.feature_set_id = bp.GetByte();


				this.service_options = bp.GetByte();

				this.target_address = bp.GetUInt24();
				this.rest_channel_id = bp.GetByte();
				this.source_address = bp.GetUShort16();
			}
		}

		/// <summary>
		/// Same 2 + 9 + 3 byte layout as the voice wrappers, with the middle 9 bytes decoded as a
		/// terminator data link control.
		/// </summary>
		public struct databrdcst_payload_data_terminator
		{
			public DMR_DATA_TYPE dmr_data_type;
			public DMR_Terminator_Data_Link_Control_PDU dmr_data_terminator_LC;
			public UInt32 dmr_group_voice_crc;

			public databrdcst_payload_data_terminator(byte[] bytes)
			{
				this.dmr_data_type = 0;
				this.dmr_data_terminator_LC = new RFModem.DMR_Terminator_Data_Link_Control_PDU();
				this.dmr_group_voice_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					databits.PutBytes(dmr_data_terminator_LC.Bytes);
					databits.PutUInt24(dmr_group_voice_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor();
					bp.PutBytes(value);
					bp.SetByteCursor(0);

					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					this.dmr_data_terminator_LC.Bytes = bp.GetBytes(9).ToArray();

					this.dmr_group_voice_crc = bp.GetUInt24();
				}
			}
		}
		/// <summary>
		/// Layout is one byte of opcode and flags, the feature set byte, 24-bit target and source
		/// addresses, then a final byte of sequence and flag bits: 9 bytes.
		/// </summary>
		public struct DMR_Terminator_Data_Link_Control_PDU
		{
			public bool protect_flag;
			public bool reserved;
			public FULL_LINK_CONTROL_OPCODE full_link_control_opcode;
			public byte feature_set_id;
			public UInt32 target_address;
			public UInt32 source_address;

			public bool is_group;
			public bool response_requested;
			public bool full_message_flag;
			public bool reserved2;
			public bool resynchronization_flag;
			public byte send_sequence_number;

			public DMR_Terminator_Data_Link_Control_PDU(byte[] bytes)
			{
				this.protect_flag = false;
				this.reserved = false;
				this.full_link_control_opcode = FULL_LINK_CONTROL_OPCODE.GROUP_VOICE;
				this.feature_set_id = 0x00;
				this.target_address = 0x000000;
				this.source_address = 0x000000;

				this.is_group = false;
				this.response_requested = false;
				this.full_message_flag = false;
				this.reserved2 = false;
				this.resynchronization_flag = false;
				this.send_sequence_number = 0x00;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					return GetBytes().ByteList.ToArray();
				}
				set
				{
					// Unlike the voice structs, the input is passed to the BitProcessor
					// constructor instead of PutBytes followed by a cursor reset.
					BitProcessor bp = new BitProcessor(value);

					SetBytes(ref bp);
				}
			}

			public BitProcessor GetBytes()
			{

				BitProcessor lcbits = new BitProcessor();
				lcbits.PutBits(6, (byte)full_link_control_opcode);
				lcbits.PutBit(this.reserved ? (byte)1 : (byte)0);
				lcbits.PutBit(this.protect_flag ? (byte)1 : (byte)0);
				lcbits.PutByte(this.feature_set_id);
				lcbits.PutUInt24(this.target_address);
				lcbits.PutUInt24(this.source_address);
				// Final byte is 3-bit send sequence number, then resynchronization, reserved2,
				// full message, response requested and group bits, 8 bits in all.
				lcbits.PutBits(3, (byte)this.send_sequence_number);
				lcbits.PutBit(this.resynchronization_flag ? (byte)1 : (byte)0);
				lcbits.PutBit(this.reserved2 ? (byte)1 : (byte)0);
				lcbits.PutBit(this.full_message_flag ? (byte)1 : (byte)0);
				lcbits.PutBit(this.response_requested ? (byte)1 : (byte)0);
				lcbits.PutBit(this.is_group ? (byte)1 : (byte)0);

				return lcbits;
			}

			public void SetBytes(ref BitProcessor bp)
			{
				this.full_link_control_opcode = (FULL_LINK_CONTROL_OPCODE)bp.GetByteFromNextBits(6);
				this.reserved = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.protect_flag = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.feature_set_id = bp.GetByte();
				this.target_address = bp.GetUInt24();
				this.source_address = bp.GetUInt24();
				this.send_sequence_number = bp.GetByteFromNextBits(3);
				this.resynchronization_flag = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.reserved2 = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.full_message_flag = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.response_requested = bp.GetByteFromNextBits(1) == 1 ? true : false;
				this.is_group = bp.GetByteFromNextBits(1) == 1 ? true : false;
			}
		}

		/// <summary>
		/// Wire layout is a 2-byte data type, a 10-byte unconfirmed data header and a 2-byte header
		/// CRC, 14 bytes; the CRC here is 16 bits, not the 24 bits used by the voice wrappers.
		/// </summary>
		public struct databrdcst_payload_unconfirmed_data_header
		{
			public DMR_DATA_TYPE dmr_data_type;
			public unconfirmed_data_header_PDU data_header;
			public UInt16 dmr_header_crc;

			public databrdcst_payload_unconfirmed_data_header(byte[] bytes)
			{
				this.dmr_data_type = 0;
				this.data_header = new RFModem.unconfirmed_data_header_PDU();
				this.dmr_header_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					databits.PutBytes(data_header.Bytes);
					databits.PutUShort16(dmr_header_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					// The data headers are 10 bytes, one more than the 9-byte link controls, so
					// the slice length differs from the voice wrappers.
					this.data_header.Bytes = bp.GetBytes(10).ToArray();

					this.dmr_header_crc = bp.GetUShort16();
				}
			}

		}
		/// <summary>
		/// Same 2 + 10 + 2 byte layout as the unconfirmed wrapper, with the 10 middle bytes parsed
		/// as a confirmed data header.
		/// </summary>
		public struct databrdcst_payload_confirmed_data_header
		{
			public DMR_DATA_TYPE dmr_data_type;
			public confirmed_data_header_PDU data_header;
			public UInt16 dmr_header_crc;

			public databrdcst_payload_confirmed_data_header(byte[] bytes)
			{
				this.dmr_data_type = 0;
				this.data_header = new RFModem.confirmed_data_header_PDU();
				this.dmr_header_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					databits.PutBytes(data_header.Bytes);
					databits.PutUShort16(dmr_header_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					this.data_header.Bytes = bp.GetBytes(10).ToArray();

					this.dmr_header_crc = bp.GetUShort16();
				}
			}

		}

		/// <summary>
		/// Same 2 + 10 + 2 byte layout, with the middle bytes parsed as a raw short data header.
		/// </summary>
		public struct databrdcst_payload_raw_short_data_header
		{
			public DMR_DATA_TYPE dmr_data_type;
			public raw_short_data_header_PDU data_header;
			public UInt16 dmr_header_crc;

			public databrdcst_payload_raw_short_data_header(byte[] bytes)
			{
				this.dmr_data_type = 0;
				this.data_header = new RFModem.raw_short_data_header_PDU();
				this.dmr_header_crc = 0;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{

					BitProcessor databits = new BitProcessor();
					databits.PutUShort16((UInt16)dmr_data_type);

					databits.PutBytes(data_header.Bytes);
					databits.PutUShort16(dmr_header_crc);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.dmr_data_type = (RFModem.DMR_DATA_TYPE)bp.GetUShort16();
					this.data_header.Bytes = bp.GetBytes(10).ToArray();

					this.dmr_header_crc = bp.GetUShort16();
				}
			}

		}

		/// <summary>
		/// Layout is format, POC top bit and three flags in byte 0, POC low bits and SAP in byte 1,
		/// two 24-bit addresses, then blocks-to-follow with the full message bit, and a fragment
		/// number with four zero bits: 10 bytes.
		/// </summary>
		public struct unconfirmed_data_header_PDU
		{
			public bool is_group;
			public bool response_requested;
			public bool header_compression;
			public byte top_bit_of_POC;
			public DATA_PACKET_FORMAT format;
			public SAP_IDENTIFIER SAP_identifier;
			public byte lower_bits_of_POC;
			public UInt32 target_id;
			public UInt32 source_id;
			public bool full_message_flag;
			public byte blocks_to_follow;
			public byte send_sequence_number;
			public byte frag_sequence_number;
			/// <summary>
			/// The 5-bit pad octet count is stored as two fields because its top bit and low four
			/// bits sit in different bytes of the header.
			/// </summary>
			public byte pad_octet_count
			{
				//POC is split between the top and bottom bytes for this packet so it can't be stored as an independent variable. Instead, a bitprocessor is used to take the bits that make up the
				//lower bits of POC and the top bit, and use them to reconstruct the POC.
				get
				{
					BitProcessor databits = new BitProcessor();
					databits.PutBits(4, lower_bits_of_POC);
					databits.PutBit(top_bit_of_POC);
					return databits.ByteList[0];
				}
				set
				{
					BitProcessor newbp = new BitProcessor();
					newbp.PutByte(value);
					// The cursors go back to the start of the single byte just written, so the
					// 4-bit and 1-bit reads below take its bits in the same order the getter
					// writes them.
					newbp.ResetCursors();
					lower_bits_of_POC = newbp.GetByteFromNextBits(4);
					top_bit_of_POC = newbp.GetByteFromNextBits(1);
				}
			}
			public unconfirmed_data_header_PDU(byte[] bytes)
			{
				this.is_group = false;
				this.response_requested = false;
				this.header_compression = false;
				this.top_bit_of_POC = 0x00;
				this.format = DATA_PACKET_FORMAT.UNIFIED_DATA_TRANSPORT;
				this.SAP_identifier = SAP_IDENTIFIER.UNIFIED_DATA_TRANSPORT;
				this.lower_bits_of_POC = 0x00;
				this.target_id = 0x000000;
				this.source_id = 0x000000;
				this.full_message_flag = false;
				this.blocks_to_follow = 0x00;
				this.send_sequence_number = 0x00;
				this.frag_sequence_number = 0x00;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					BitProcessor databits = new BitProcessor();
					databits.PutBits(4, (byte)this.format);
					databits.PutBits(1, top_bit_of_POC);
					databits.PutBit(this.header_compression ? (byte)1 : (byte)0);
					databits.PutBit(this.response_requested ? (byte)1 : (byte)0);
					databits.PutBit(this.is_group ? (byte)1 : (byte)0);

					databits.PutBits(4, this.lower_bits_of_POC);
					databits.PutBits(4, (byte)this.SAP_identifier);
					databits.PutUInt24(this.target_id);
					databits.PutUInt24(this.source_id);
					databits.PutBits(7, this.blocks_to_follow);
					databits.PutBit(this.full_message_flag ? (byte)1 : (byte)0);
					databits.PutBits(4, this.frag_sequence_number);
					// These four bits are written as zero to fill out the tenth byte; the setter
					// never reads them back.
					databits.PutBits(4, (byte)0);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.format = (DATA_PACKET_FORMAT)bp.GetByteFromNextBits(4);
					this.top_bit_of_POC = bp.GetByteFromNextBits(1);
					this.header_compression = bp.GetByteFromNextBits(1) == 1 ? true : false;
					this.response_requested = bp.GetByteFromNextBits(1) == 1 ? true : false;
					this.is_group = bp.GetByteFromNextBits(1) == 1 ? true : false;

					this.lower_bits_of_POC = bp.GetByteFromNextBits(4);
					this.SAP_identifier = (SAP_IDENTIFIER)bp.GetByteFromNextBits(4);
					this.target_id = bp.GetUInt24();
					this.source_id = bp.GetUInt24();
					// A 7-bit field, so blocks_to_follow only survives a round trip for values 0
					// to 127.
					this.blocks_to_follow = bp.GetByteFromNextBits(7);
					this.full_message_flag = bp.GetByteFromNextBits(1) == 1 ? true : false;
					this.frag_sequence_number = bp.GetByteFromNextBits(4);
				}
			}
		}

		/// <summary>
		/// Same first nine bytes as the unconfirmed header; the tenth byte carries the fragment
		/// number, the 3-bit send sequence number and the resynchronize bit instead of zero
		/// padding.
		/// </summary>
		public struct confirmed_data_header_PDU
		{
			public bool is_group;
			public bool response_requested;
			public bool header_compression;
			public byte top_bit_of_POC;
			public DATA_PACKET_FORMAT format;
			public SAP_IDENTIFIER SAP_identifier;
			public byte lower_bits_of_POC;
			public UInt32 target_id;
			public UInt32 source_id;
			public bool full_message_flag;
			public byte blocks_to_follow;
			public bool resynchronize_flag;
			public byte send_sequence_number;
			public byte frag_sequence_number;
			public byte pad_octet_count
			{
				//POC is split between the top and bottom bytes for this packet so it can't be stored as an independent variable. Instead, a bitprocessor is used to take the bits that make up the
				//lower bits of POC and the top bit, and use them to reconstruct the POC.
				get
				{
					BitProcessor databits = new BitProcessor();
					databits.PutBits(4, lower_bits_of_POC);
					databits.PutBit(top_bit_of_POC);
					return databits.ByteList[0];
				}
				set
				{
					BitProcessor newbp = new BitProcessor();
					newbp.PutByte(value);
					newbp.ResetCursors();
					lower_bits_of_POC = newbp.GetByteFromNextBits(4);
					top_bit_of_POC = newbp.GetByteFromNextBits(1);
				}
			}
			public confirmed_data_header_PDU(byte[] bytes)
			{
				this.is_group = false;
				this.response_requested = false;
				this.header_compression = false;
				this.top_bit_of_POC = 0x00;
				this.format = DATA_PACKET_FORMAT.UNIFIED_DATA_TRANSPORT;
				this.SAP_identifier = SAP_IDENTIFIER.UNIFIED_DATA_TRANSPORT;
				this.lower_bits_of_POC = 0x00;
				this.target_id = 0x000000;
				this.source_id = 0x000000;
				this.full_message_flag = false;
				this.blocks_to_follow = 0x00;
				this.resynchronize_flag = false;
				this.send_sequence_number = 0x00;
				this.frag_sequence_number = 0x00;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					BitProcessor databits = new BitProcessor();
					databits.PutBits(4, (byte)this.format);
					databits.PutBits(1, top_bit_of_POC);
					databits.PutBit(this.header_compression ? (byte)1 : (byte)0);
					databits.PutBit(this.response_requested ? (byte)1 : (byte)0);
					databits.PutBit(this.is_group ? (byte)1 : (byte)0);

					databits.PutBits(4, this.lower_bits_of_POC);
					databits.PutBits(4, (byte)this.SAP_identifier);
					databits.PutUInt24(this.target_id);
					databits.PutUInt24(this.source_id);
					databits.PutBits(7, this.blocks_to_follow);
					databits.PutBit(this.full_message_flag ? (byte)1 : (byte)0);
					databits.PutBits(4, this.frag_sequence_number);
					// Send sequence number and resynchronize bit fill the 4 bits that the
					// unconfirmed header leaves as zeros, keeping the header at 10 bytes.
					databits.PutBits(3, this.send_sequence_number);
					databits.PutBit(this.resynchronize_flag ? (byte)1 : (byte)0);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.format = (DATA_PACKET_FORMAT)bp.GetByteFromNextBits(4);
					this.top_bit_of_POC = bp.GetByteFromNextBits(1);
					this.header_compression = bp.GetByteFromNextBits(1) == 1 ? true : false;
					this.response_requested = bp.GetByteFromNextBits(1) == 1 ? true : false;
					this.is_group = bp.GetByteFromNextBits(1) == 1 ? true : false;

					this.lower_bits_of_POC = bp.GetByteFromNextBits(4);
					this.SAP_identifier = (SAP_IDENTIFIER)bp.GetByteFromNextBits(4);
					this.target_id = bp.GetUInt24();
					this.source_id = bp.GetUInt24();
					this.blocks_to_follow = bp.GetByteFromNextBits(7);
					this.full_message_flag = bp.GetByteFromNextBits(1) == 1;
					this.frag_sequence_number = bp.GetByteFromNextBits(4);
					this.send_sequence_number = bp.GetByteFromNextBits(3);
					this.resynchronize_flag = bp.GetByteFromNextBits(1) == 1;
				}
			}
		}
		/// <summary>
		/// Layout is format, appended-blocks high bits and two flags in byte 0, appended-blocks low
		/// bits and SAP in byte 1, two 24-bit addresses, a byte of flags and 3-bit ports, then a
		/// padding byte: 10 bytes.
		/// </summary>
		public struct raw_short_data_header_PDU
		{
			public bool is_group;
			public bool response_requested;
			public byte appended_blocks;
			public DATA_PACKET_FORMAT format;
			public SAP_IDENTIFIER SAP_identifier;
			public UInt32 target_id;
			public UInt32 source_id;
			public byte source_port;
			public byte target_port;
			public bool SARQ;
			public bool full_message_flag;
			public byte bit_padding;
			public raw_short_data_header_PDU(byte[] bytes)
			{
				this.is_group = false;
				this.response_requested = false;
				this.appended_blocks = 0x00;
				this.format = DATA_PACKET_FORMAT.UNIFIED_DATA_TRANSPORT;
				this.SAP_identifier = SAP_IDENTIFIER.UNIFIED_DATA_TRANSPORT;
				this.target_id = 0x000000;
				this.source_id = 0x000000;
				this.source_port = 0x00;
				this.target_port = 0x00;
				this.SARQ = false;
				this.full_message_flag = false;
				this.bit_padding = 0x00;

				this.Bytes = bytes;
			}

			public byte[] Bytes
			{
				get
				{
					BitProcessor databits = new BitProcessor();
					databits.PutBits(4, (byte)this.format);
					// appended_blocks is split into 2 high and 4 low bits across two bytes: 0x25
					// becomes 2 here and 5 below. Values above 0x3F lose their upper bits, so 0x45
					// is sent as 0x05.
					databits.PutBits(2, (byte)((this.appended_blocks >> 4) & 0x03));
					databits.PutBit(this.response_requested ? (byte)1 : (byte)0);
					databits.PutBit(this.is_group ? (byte)1 : (byte)0);
					databits.PutBits(4, (byte)(this.appended_blocks & 0x0F));
					databits.PutBits(4, (byte)this.SAP_identifier);
					databits.PutUInt24(this.target_id);
					databits.PutUInt24(this.source_id);
					databits.PutBit(this.full_message_flag ? (byte)1 : (byte)0);
					databits.PutBit(this.SARQ ? (byte)1 : (byte)0);
					databits.PutBits(3, this.target_port);
					databits.PutBits(3, this.source_port);
					databits.PutByte(this.bit_padding);

					return databits.ByteList.ToArray();
				}
				set
				{
					BitProcessor bp = new BitProcessor(value);
					this.format = (DATA_PACKET_FORMAT)bp.GetByteFromNextBits(4);
					// Rebuilds appended_blocks from the two parts: a 2-bit read of 2 gives 0x20,
					// and OR-ing in a later 4-bit read of 5 gives 0x25.
					this.appended_blocks = (byte)(bp.GetByteFromNextBits(2) << 4);
					this.response_requested = bp.GetByteFromNextBits(1) == 1;
					this.is_group = bp.GetByteFromNextBits(1) == 1;
					this.appended_blocks = (byte)(this.appended_blocks | bp.GetByteFromNextBits(4));
					this.SAP_identifier = (SAP_IDENTIFIER)bp.GetByteFromNextBits(4);
					this.target_id = bp.GetUInt24();
					this.source_id = bp.GetUInt24();
					this.full_message_flag = bp.GetByteFromNextBits(1) == 1;
					this.SARQ = bp.GetByteFromNextBits(1) == 1;
					this.target_port = bp.GetByteFromNextBits(3);
					this.source_port = bp.GetByteFromNextBits(3);
					// The whole tenth byte is taken as bit_padding, so the header is fully
					// consumed after this read.
					this.bit_padding = bp.GetByte();
				}
			}
		}
	}
}
