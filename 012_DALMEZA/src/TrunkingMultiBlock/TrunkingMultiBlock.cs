/*
 * Base for multiblock trunking packets. It holds the whole packet as one byte array, a 12-byte
 * header followed by 12-byte blocks, and decodes header fields by bit masks. Construction either
 * takes ready bytes or reads header and blocks from a packet reader, then checks the header CRC
 * and records a mismatch as a flag instead of throwing. Subclasses read their payload straight
 * from fData and extend GetFields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DrasaRex.IO;

namespace DALMEZA.TrunkingMultiBlock
{
    [Serializable]
    public class TrunkingMultiBlock
    {
        /// <summary>
        /// Holds the header and every following block in one array; subclasses index into it
        /// directly.
        /// </summary>
        protected byte[] fData;
        bool HeaderCrcCorrupt = false;
        bool PacketCrcCorrupt = false;

        public IOTypes IO
        {
            get
            {
                // Bit 5 of byte 0 selects inbound (0) or outbound (1); the low 5 bits of the same
                // byte give the format.
                return (IOTypes) ((byte) ((this.fData[0] & 0x20) >> 5));
            }
        }

        public Formats Format
        {
            get
            {
                return (Formats) ((byte) (this.fData[0] & 0x1f));
            }
        }

        public SapIdentifiers SapIdentifier
        {
            get
            {
                return (SapIdentifiers) ((byte) (this.fData[1] & 0x3f));
            }
        }

        public int ManufacturerId
        {
            get
            {
                return this.fData[2];
            }
        }

        public int LogicalLinkId
        {
            get
            {
                // Bytes 3-5 form a 24-bit big-endian value; 0x01, 0x02, 0x03 give 0x010203 =
                // 66051.
                return ((this.fData[3] << 0x10) | ((this.fData[4] << 8) | this.fData[5]));
            }
        }

        public int BlocksToFollow
        {
            get
            {
                // The high bit of byte 6 is masked off, giving 0 to 127 blocks.
                return (this.fData[6] & 0x7f);
            }
        }

        public byte OpCode
        {
            get
            {
                // In the alternate format the opcode sits in header byte 7. Otherwise it is the
                // first byte after the 12-byte header, so the array must then be at least 13 bytes
                // long.
                if (this.Format == Formats.AlternateMbt)
                {
                    return this.fData[7];
                }
                return this.fData[12];
            }
        }

        public bool Corrupt
        {
            get
            {
                // Reports a failed CRC check without throwing, so callers must read this flag to
                // reject damaged packets.
                return (this.HeaderCrcCorrupt || this.PacketCrcCorrupt);
            }
        }

        public enum Formats : byte
        {
            Unconfirmed = 0x15,
            AlternateMbt = 0x17
        }

        public enum IOTypes : byte
        {
            MultiblockIsp = 0,
            MultiblockOsp = 1
        }

        public enum SapIdentifiers : byte
        {
            NonProtected = 0x3d,
            Protected = 0x3f
        }

        // Constructors
        public TrunkingMultiBlock(byte[] data)
        {
            this.Init(data);
        }

        public TrunkingMultiBlock(DrasaRex.IO.PacketReader reader)
        {
            // The fixed 12-byte header is read first because its byte 6 says how much follows;
            // e.g. 0x03 there means 3 blocks, 36 more bytes, 48 in total.
            byte[] buffer = reader.ReadBytes(12);
            int blockCount = buffer[6] & 0x7f;
            int count = blockCount * 12;
            List<byte> list = new List<byte>(buffer);
            list.AddRange(reader.ReadBytes(count));
            this.Init(list.ToArray());
        }

        // Common Methods
        private void Init(byte[] data)
        {
            // fData must be set before the checks because they read it. An array shorter than 12
            // bytes makes the CRC check throw an index exception.
            this.fData = data;
            this.CheckHeaderCRC();
            this.CheckPacketCRC();
        }

        private void CheckHeaderCRC()
        {
            // The stored CRC is big-endian in header bytes 10 and 11 and covers bytes 0-9.
            uint storedCrc = (uint) ((this.fData[10] * 0x100) + this.fData[11]);

            uint calculatedCrc = this.CalcHeaderCRC();

            if (storedCrc != calculatedCrc)
            {
                this.HeaderCrcCorrupt = true;
            }
        }

        private void CheckPacketCRC()
        {
        }

        private uint CalcHeaderCRC()
        {
            uint word;
            uint wordTopBit;
            uint crc;
            uint crcTopBit;
            byte[] bytes = this.fData;
            int index = 0;
            crc = 0;
            // Runs over five big-endian 16-bit words, bytes 0-9, one bit at a time from the top.
            // When the data bit differs from the register's top bit, the shifted register is XORed
            // with 0x1021. The register starts at 0.
            for (int i = 0; i < 5; i++)
            {
                word = (uint) ((bytes[(i * 2) + index] << 8) | bytes[((i * 2) + 1) + index]);
                for (int j = 0; j < 0x10; j++)
                {
                    wordTopBit = word & 0x8000;
                    crcTopBit = crc & 0x8000;
                    // Shifting a uint lets bits pile up above bit 15, but only bit 15 is tested
                    // and the final mask drops the rest.
                    crc = crc << 1;
                    word = word << 1;
                    if (wordTopBit != crcTopBit)
                    {
                        crc ^= 0x1021;
                    }
                }
            }
            // The result is inverted and cut to 16 bits before it is compared with the stored
            // value.
            crc ^= 0xffff;
            return crc & 0xffff;
        }

        // Virtuals
        public virtual void GetFields(NameValueCollection fields)
        {
            // The base entry is the raw opcode number; subclasses add named entries after it.
            fields.Add("Opcode", this.OpCode.ToString());
        }
    }
}
