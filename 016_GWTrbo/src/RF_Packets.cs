/*
 * Over-the-air CSBK packet types built on RF_CSBKHeader. Each converts between its public c_
 * fields and a byte array through a Bytes property. The setter wraps the array in a BitProcessor,
 * calls the base SetBytes, then reads the type's own fields in wire order. The getter starts from
 * the base GetBytes and appends the same fields. Every type except RF_CSBK_NackRspU then appends a
 * 16-bit CRC computed over CSBKDataBytes. CSBKDataBytes rebuilds the opcode, flag bits,
 * manufacturer ID and payload from the fields as exactly ten bytes. RF_ExtendedFunction is the
 * five-byte class, operation and argument block used by the extended-function command and
 * response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GW_Trbo
{
    #region RF_CSBK_NackRspU

    /// <summary>
    /// Negative response. It has no CSBKDataBytes and its getter appends no CRC, so the encoded
    /// form ends with the target address.
    /// </summary>
    public class RF_CSBK_NackRspU : RF_CSBKHeader
    {
        public enum ReasonCode
        {
            /// <summary>
            /// The setter casts the reason byte directly, so a received value other than 0x21 is
            /// kept as an unnamed ReasonCode.
            /// </summary>
            RADIO_DOES_NOT_SUPPORT_FEATURE = 0x21
        }
        public enum SourceTypeCode
        {
            BASE_STATION_SOURCED = 0,
            RADIO_SOURCED = 1
        }

        /// <summary>
        /// The setter fills this from one bit, so a parsed value is 0 or 1.
        /// </summary>
        public byte c_AdditionalInfo;
        public SourceTypeCode c_SourceType;
        /// <summary>
        /// Six bits on the wire, so a parsed value is in the range 0 to 63.
        /// </summary>
        public byte c_ServiceType;
        public ReasonCode c_ReasonCode;
        public uint c_SourceAddress;
        public uint c_TargetAddress;

        /// <summary>
        /// This is the only constructor, so an instance is always built from received bytes.
        /// </summary>
        public RF_CSBK_NackRspU(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                // Six bits of service type, then one source-type bit and one additional-info bit,
                // fill one byte. The reason byte and two 24-bit addresses follow, giving eight
                // bytes after the header.
                bp.PutBits(6, c_ServiceType);
                bp.PutBit((byte)c_SourceType);
                bp.PutBit(c_AdditionalInfo);
                bp.PutByte((byte)c_ReasonCode);
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                // Reads the fields in the same order and widths the getter writes them; reordering
                // either side would shift every later field.
                c_ServiceType = bp.GetByteFromNextBits(6);
                c_SourceType = (SourceTypeCode)bp.GetByteFromNextBits(1);
                c_AdditionalInfo = bp.GetByteFromNextBits(1);
                c_ReasonCode = (ReasonCode)bp.GetByte();
                c_SourceAddress = bp.GetUInt24();
                c_TargetAddress = bp.GetUInt24();
            }
        }
    }

    #endregion

    #region RF_CSBKCallAlertReq

    public class RF_CSBK_CallAlertReq : RF_CSBKHeader
    {

        public uint c_TargetAddress;
        public uint c_SourceAddress;

        /// <summary>
        /// Filled only by the setter from received bytes. The getter recomputes the CRC and ignores
        /// this field.
        /// </summary>
        public ushort c_CRC;

        /// <summary>
        /// Leaves the addresses at 0 so an outgoing request can be filled in field by field.
        /// </summary>
        public RF_CSBK_CallAlertReq()
        {
        }

        public RF_CSBK_CallAlertReq(byte[] bytes)
        {
            Bytes = bytes;
        }

        /// <summary>
        /// Ten bytes: 6-bit opcode, protected bit and last-block bit (one byte), MFID, two zero
        /// bytes, then the 24-bit target and source addresses. The CRC in Bytes is computed over
        /// exactly these bytes.
        /// </summary>
        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                // Each boolean flag becomes a single bit.
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                bp.PutByte((byte)c_MFID);
                bp.PutUShort16(0);              // Reserved/Basestation ID
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                // Writes zero here; the setter reads this field and discards it.
                bp.PutShort16(0);               // Reserved/Basestation ID
                bp.PutUInt24(c_TargetAddress);
                bp.PutUInt24(c_SourceAddress);

                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                // The line above passes the ten data bytes to CalcHeaderCRC as five big-endian
                // 16-bit words; for example, bytes 0x12 and 0x34 become 0x1234. The result is
                // XORed with 0xA5A5 and only its low 16 bits are appended. Each CSBKDataBytes[i]
                // access rebuilds the whole block from the current fields.
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                // Read only to move past the two reserved bytes.
                ushort rsvd = bp.GetUShort16();
                c_TargetAddress = bp.GetUInt24();
                c_SourceAddress = bp.GetUInt24();
                // Stored as received; this setter does not check it against a recomputed value.
                c_CRC = bp.GetUShort16();
            }
        }
    }

    #endregion

    #region RF_CSBK_EmrgAlrmReq

    public class RF_CSBK_EmrgAlrmReq : RF_CSBKHeader
    {
        /// <summary>
        /// Four bits on the wire, so a parsed value is in the range 0 to 15.
        /// </summary>
        public byte c_EASN;
        public uint c_GroupAddress;
        public uint c_SourceAddress;

        public ushort c_CRC;

        /// <summary>
        /// The fields are zeroed and then overwritten by the Bytes setter.
        /// </summary>
        public RF_CSBK_EmrgAlrmReq(byte[] bytes)
        {
            c_EASN = 0;
            c_GroupAddress = 0;
            c_SourceAddress = 0;
            c_CRC = 0;
            Bytes = bytes;
        }

        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);

                bp.PutByte((byte)c_MFID);

                // The 4-bit EASN and four zero bits share one byte, and a zero reserved byte
                // follows. With the two 24-bit addresses, the block is 2+1+1+3+3 = 10 bytes.
                bp.PutBits(4, c_EASN);
                bp.PutBits(4, 0);               // Not used
                bp.PutByte(0);                  // Reserved
                bp.PutUInt24(c_GroupAddress);
                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                bp.PutBits(4, c_EASN);
                bp.PutBits(4, 0);               // Not used
                bp.PutByte(0);                  // Reserved
                bp.PutUInt24(c_GroupAddress);
                bp.PutUInt24(c_SourceAddress);

                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                c_EASN = bp.GetByteFromNextBits(4);
                // The four unused bits are read and dropped so the reserved byte starts on a byte
                // boundary.
                bp.GetByteFromNextBits(4);
                byte rsvd = bp.GetByte();
                c_GroupAddress = bp.GetUInt24();
                c_SourceAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }

    #endregion

    #region RF_CSBK_RadMonCmd

    public class RF_CSBK_RadMonCmd : RF_CSBKHeader
    {
        /// <summary>
        /// Two bits on the wire, so a parsed value is in the range 0 to 3.
        /// </summary>
        public byte c_TXMultiplier;
        public uint c_SourceAddress;
        public uint c_TargetAddress;

        public ushort c_CRC;

        /// <summary>
        /// Leaves all fields at 0 so an outgoing command can be filled in field by field.
        /// </summary>
        public RF_CSBK_RadMonCmd()
        {
        }

        public RF_CSBK_RadMonCmd(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                bp.PutByte((byte)c_MFID);

                // A zero reserved byte comes first, then the 2-bit multiplier padded with six zero
                // bits. Here the source address comes before the target, the reverse of the
                // call-alert request.
                bp.PutByte(0);              // Reserved
                bp.PutBits(2, c_TXMultiplier);
                bp.PutBits(6, 0);
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                bp.PutByte(0);                  // Reserved
                bp.PutBits(2, c_TXMultiplier);
                bp.PutBits(6, 0);               // Reserved
                bp.PutUInt24(c_SourceAddress);
                bp.PutUInt24(c_TargetAddress);

                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                // The reserved byte and, below, the six padding bits are read only to keep later
                // fields aligned.
                byte rsvd = bp.GetByte();
                c_TXMultiplier = bp.GetByteFromNextBits(2);
                byte nullbits = bp.GetByteFromNextBits(6);
                c_SourceAddress = bp.GetUInt24();
                c_TargetAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }

    #endregion

    #region RF_CSBK_ExtFncCmd

    public class RF_CSBK_ExtFncCmd : RF_CSBKHeader
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so it must be assigned before Bytes or
        /// CSBKDataBytes is read, since both dereference it.
        /// </summary>
        public RF_ExtendedFunction c_ExtFnc;
        public uint c_TargetAddress;

        public ushort c_CRC;

        public RF_CSBK_ExtFncCmd()
        {
        }

        public RF_CSBK_ExtFncCmd(byte[] bytes)
        {
            Bytes = bytes;
        }
        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);

                // The extended-function block is five bytes (class, operation and three argument
                // bytes), so with the 24-bit target the block totals 2+5+3 = 10 bytes.
                bp.PutByte((byte)c_MFID);
                // Ext-Func
                bp.PutBytes(c_ExtFnc.Bytes);

                bp.PutUInt24(c_TargetAddress);
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_TargetAddress);

                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                // A fresh instance is needed because c_ExtFnc may still be null. Its placeholder
                // values are replaced at once by the next five bytes.
                c_ExtFnc = new RF_ExtendedFunction(0, RF_ExtendedFunction.Operations.Check, 0);
                // Exactly five bytes are taken, which is what the RF_ExtendedFunction setter
                // reads.
                c_ExtFnc.Bytes = bp.GetBytes(5).ToArray();
                c_TargetAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }

    #endregion

    #region RF_CSBK_ExtFncRsp

    /// <summary>
    /// Same layout as the extended-function command, but the last field is a source address. There
    /// is no byte-array constructor, so parsing is done by assigning Bytes on a default-constructed
    /// instance.
    /// </summary>
    public class RF_CSBK_ExtFncRsp : RF_CSBKHeader
    {
        /// <summary>
        /// Null until assigned. Reading Bytes first dereferences it, so it must be set beforehand.
        /// </summary>
        public RF_ExtendedFunction c_ExtFnc;
        public uint c_SourceAddress;

        public ushort c_CRC;

        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);

                bp.PutByte((byte)c_MFID);
                // Ext-Func
                bp.PutBytes(c_ExtFnc.Bytes);

                bp.PutUInt24(c_SourceAddress);
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                bp.PutBytes(c_ExtFnc.Bytes);
                bp.PutUInt24(c_SourceAddress);

                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                c_ExtFnc = new RF_ExtendedFunction(0, RF_ExtendedFunction.Operations.Check, 0);
                c_ExtFnc.Bytes = bp.GetBytes(5).ToArray();
                c_SourceAddress = bp.GetUInt24();
                c_CRC = bp.GetUShort16();
            }
        }
    }

    #endregion

    #region RF_CSBK_Preamble

    public class RF_CSBK_Preamble : RF_CSBKHeader
    {
        public enum ContentToFollow
        {
            CSBK = 0,
            DATA = 1
        }
        public bool c_isGroup;
        public ContentToFollow c_ToFollow;
        /// <summary>
        /// One byte, so up to 255 blocks can be announced.
        /// </summary>
        public byte c_BlocksToFollow;
        public uint c_TargetAddress;
        public uint c_SourceAddress;
        //Moto Specific
        public byte c_RestChannelID;


        public RF_CSBK_Preamble()
        {
        }

        public RF_CSBK_Preamble(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] CSBKDataBytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                bp.PutBits(6, (uint)(byte)c_Opcode);
                if (c_Protected)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                if (c_LastBlock)
                    bp.PutBit(1);
                else
                    bp.PutBit(0);
                bp.PutByte((byte)c_MFID);
                // Six zero bits, the group flag and the content-to-follow bit together fill one
                // byte.
                bp.PutBits(6, 0);
                bp.PutBit((byte)(c_isGroup ? 1 : 0));
                bp.PutBit((byte)c_ToFollow);
                bp.PutByte(c_BlocksToFollow);
                bp.PutUInt24(c_TargetAddress);
                // With the Motorola MFID, the last three bytes are a rest-channel byte and a
                // 16-bit source, so only the low 16 bits of the source survive (0x012345 is sent
                // as 0x2345). Otherwise the full 24-bit source is written. Either way the block
                // stays at ten bytes.
                if (c_MFID == RF_CSBKHeader.ManufacturerIDs.MotorolaProprietary)
                {
                    bp.PutByte(c_RestChannelID);
                    bp.PutUShort16((ushort)c_SourceAddress);
                }
                else
                {
                    bp.PutUInt24(c_SourceAddress);
                }
                return bp.ByteList.ToArray();
            }
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = GetBytes();
                // Same field layout as CSBKDataBytes after the header, so the CRC covers exactly
                // what is appended here.
                bp.PutBits(6, 0);//reserved
                bp.PutBit((byte)(c_isGroup ? 1 : 0));
                bp.PutBit((byte)c_ToFollow);
                bp.PutByte(c_BlocksToFollow);
                bp.PutUInt24(c_TargetAddress);
                if (c_MFID == RF_CSBKHeader.ManufacturerIDs.MotorolaProprietary)
                {
                    bp.PutByte(c_RestChannelID);
                    bp.PutUShort16((ushort)c_SourceAddress);
                }
                else
                {
                    bp.PutUInt24(c_SourceAddress);
                }
                //Do the CRC
                uint c = CalcHeaderCRC(new uint[] { (uint)(CSBKDataBytes[0] * 256 + CSBKDataBytes[1]), (uint)(CSBKDataBytes[2] * 256 + CSBKDataBytes[3]), (uint)(CSBKDataBytes[4] * 256 + CSBKDataBytes[5]), (uint)(CSBKDataBytes[6] * 256 + CSBKDataBytes[7]), (uint)(CSBKDataBytes[8] * 256 + CSBKDataBytes[9]) });
                c = (ushort)(c ^ (ushort)0xA5A5);
                bp.PutUShort16((ushort)(c & 0xFFFF));
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                SetBytes(ref bp);
                // The six reserved bits are discarded. The setter stops after the source address
                // and stores no CRC.
                byte RS = bp.GetByteFromNextBits(6);
                c_isGroup = (bp.GetByteFromNextBits(1) == 1 ? true : false);
                c_ToFollow = (ContentToFollow)bp.GetByteFromNextBits(1);
                c_BlocksToFollow = bp.GetByte();
                c_TargetAddress = bp.GetUInt24();
                // The layout is chosen by c_MFID as it stands after SetBytes. In the Motorola
                // branch the parsed source is at most 0xFFFF; in the other branch it can reach
                // 0xFFFFFF.
                if (c_MFID == RF_CSBKHeader.ManufacturerIDs.MotorolaProprietary)
                {
                    c_RestChannelID = bp.GetByte();
                    c_SourceAddress = bp.GetUShort16();
                }
                else
                {
                    c_SourceAddress = bp.GetUInt24();
                }
            }
        }

    }

    #endregion

    public class RF_ExtendedFunction
    {
        /// <summary>
        /// Each acknowledgement equals its request with the top bit set: 0x00 becomes 0x80, 0x7e
        /// becomes 0xfe and 0x7f becomes 0xff. The setter casts the operation byte directly, so a
        /// value outside this list is kept unnamed.
        /// </summary>
        public enum Operations
        {
            Check = 0x00,
            Uninhibit = 0x7e,
            Inhibit = 0x7f,
            CheckAck = 0x80,
            UnhibitAck = 0xfe,
            InhibitAck = 0xff
        }

        /// <summary>
        /// After the constructor or the setter this holds three bytes, which encode a 24-bit source
        /// address.
        /// </summary>
        private List<byte> Arguments = new List<byte>();
        private byte Class;
        public Operations Operation;

        /// <summary>
        /// Decodes the first three argument bytes with GetUInt24, the counterpart of the PutUInt24
        /// the constructor uses.
        /// </summary>
        public uint ef_SourceAddress
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(Arguments.ToArray(), false);
                return bp.GetUInt24();
            }
        }
        public RF_ExtendedFunction(byte classCode, Operations op, uint srcAddress)
        {
            Class = classCode;
            Operation = op;
            Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
            bp.PutUInt24(srcAddress);       //Source Address
            // Replaces the initial empty list with the three bytes written above.
            Arguments = bp.ByteList;
        }

        public byte[] Bytes
        {
            get
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(false);
                // The output is always class, operation, then arguments, which makes five bytes
                // when the arguments hold three.
                bp.PutByte(Class);
                bp.PutByte((byte)Operation);
                bp.PutBytes(Arguments.ToArray());
                return bp.ByteList.ToArray();
            }
            set
            {
                Genesis.BitProcessor bp = new Genesis.BitProcessor(value, false);
                Class = bp.GetByte();
                Operation = (Operations)bp.GetByte();
                // Only the first five bytes of the value are consumed; any bytes after them are
                // ignored.
                Arguments = bp.GetBytes(3);
            }
        }
    }
}
