/*
 * Models the P25 network identifier and a signalling packet that either splits a raw frame into a
 * NID and 12-byte data blocks or is built around a single block by ZENTATRO_Packet. The byte
 * constructor reads the 12-bit NAC and 4-bit DUID from the first two bytes, checks that the rest
 * is a whole number of blocks, and groups them into header and data units. Decode and DecodeISP
 * then hand control to those units. GetBytes and GetDemoBytes write the block data back out as
 * bytes, setting DUID from dataUnitType first.
 */
namespace GenWatchTools.P25
{
    using System;

    [Serializable()]
    public struct NID
    {
        public int NAC;
        public int DUID;

        /// <summary>
        /// NID0 and NID1 repack NAC and DUID the way the byte constructor reads them: NAC 0x293
        /// with DUID 0xC gives 0x29 and 0x3C.
        /// </summary>
        public byte NID0
        {
            get
            {
                return (Byte)((NAC & 0xFF0) >> 4);
            }
        }

        public byte NID1
        {
            get
            {
                int imp = (NAC & 0xF) << 4;
                // DUID must fit in 4 bits here, as it does when set by the byte constructor.
                imp |= DUID;

                return (Byte)imp;
            }
        }

        public static bool operator ==(NID a, NID b)
        {
            if (a.NAC == b.NAC && a.DUID == b.DUID) { return true; }
            else { return false; }
        }

        public static bool operator !=(NID a, NID b)
        {
            if (a.NAC != b.NAC || a.DUID != b.DUID) { return (true); }
            else { return false; }
        }

        public override int GetHashCode()
        {
            return DUID.GetHashCode() ^ NAC.GetHashCode();
        }

        /// <summary>
        /// A non-NID or null argument makes the unboxing cast throw, and that case is reported as
        /// not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this == (NID)obj);
            }
            catch
            {
                return false;
            }
        }
    }

    public class SignallingPacket
    {
        /// <summary>
        /// Only the byte constructor sets this. Packets built from a type and timestamp keep 0,
        /// which GetBytes still writes as its first byte.
        /// </summary>
        public int blockCount;
        public DateTime Timestamp;
        public bool Corrupt;

        public NID NID;
        public DataUnit DataUnit;
        public DataUnit Header;
        
        public DataUnitType dataUnitType;

        public SignallingPacket()
	    {
	    }

        /// <summary>
        /// Creates an empty unit that matches the type. A Header type fills Header and leaves
        /// DataUnit null.
        /// </summary>
        public SignallingPacket(DataUnitType dut, DateTime ts)
        {
            this.dataUnitType = dut;
            Timestamp = ts;
            
            switch (dataUnitType)
            {
                case DataUnitType.Header:
                    Header = new HeaderPacket();
                    break;
                case DataUnitType.Terminator:
                    this.DataUnit = new TerminatorPacket();
                    break;
                case DataUnitType.Logical_Link_1:
                    this.DataUnit = new LogicalLink1Packet();
                    break;
                case DataUnitType.Single_Block_Packet:
                    this.DataUnit = new SingleBlockPacket();
                    break;
                case DataUnitType.Logical_Link_2:
                    this.DataUnit = new LogicalLink2Packet();
                    break;
                case DataUnitType.Multiple_Block_Packet:
                    this.DataUnit = new MultipleBlockPacket();
                    break;
                case DataUnitType.Terminator_With_Link_Control:
                    this.DataUnit = new TerminatorWithLinkControl();
                    break;
                default:
                    this.DataUnit = new DataUnit();
                    break;
            }
        }
        
        public SignallingPacket(byte[] bytes)
        {
            System.Collections.Generic.List<byte> wb = new System.Collections.Generic.List<byte>(bytes);

            // First bytes 0x29 0x3C give NAC 0x293 (byte 0 plus the high nibble of byte 1) and
            // DUID 0xC (the low nibble). dataUnitType is cast straight from that DUID.
            this.NID.NAC = (int)wb[0] << 4;
            this.NID.NAC = this.NID.NAC | ((int)wb[1] >> 4);
            this.NID.DUID = (int)wb[1] & 15;

            this.dataUnitType = (DataUnitType)this.NID.DUID;

            wb.RemoveAt(0);
            wb.RemoveAt(0);

            // The bytes after the NID must be a positive multiple of 12. A 26-byte frame leaves
            // 24, so blockCount is 2, while a 25-byte frame or a bare NID marks the packet Corrupt
            // and stops.
            if (wb.Count > 0 && ((wb.Count % 12) == 0))
            {
                blockCount = wb.Count / 12;
            }
            else
            {
                Corrupt = true;
                return;
            }

            // The first block goes both into a new Header and into block 0 of the data unit, each
            // from its own array copy. The remaining blockCount-1 blocks follow in order.
            if (dataUnitType == DataUnitType.Multiple_Block_Packet)
            {
                Header = new HeaderPacket();

                System.Collections.Generic.List<byte> tffb = wb.GetRange(0, 12);
                Header.Add(new DataBlock(tffb.ToArray()));

                this.DataUnit = new MultipleBlockPacket();
                this.DataUnit.Add(new DataBlock(tffb.ToArray()));
                wb.RemoveRange(0, 12);
                for (int i = 0; i < blockCount - 1; i++)
                {
                    System.Collections.Generic.List<byte> datablock = wb.GetRange(0, 12);
                    this.DataUnit.Add(new DataBlock(datablock.ToArray()));
                    wb.RemoveRange(0, 12);
                }
            }
            else if (dataUnitType == DataUnitType.Single_Block_Packet)
            {
                // A single-block type with more than one block is Corrupt. DUIDs other than the
                // two block types leave DataUnit and Header null without marking Corrupt.
                if (wb.Count != 12)
                {
                    Corrupt = true;
                    return;
                }
                this.DataUnit = new SingleBlockPacket();
                this.DataUnit.Add(new DataBlock(wb.ToArray()));
            }
        }

        public void Decode()
        {
            // Block 0 of a multi-block packet is replaced by the header's block before either unit
            // decodes, and the header decodes first.
            if (dataUnitType == DataUnitType.Multiple_Block_Packet && this.Header != null)
            {
                this.DataUnit[0] = this.Header[0];
            }
            
            if (this.Header != null) { this.Header.Decode(); }
            if (this.DataUnit != null) { this.DataUnit.Decode(); }
        }

        public void DecodeISP()
        {
            if (this.DataUnit != null)
            {
                this.DataUnit.DecodeISP();
            }
        }

        /// <summary>
        /// Output is the block count byte, NID0, NID1, then every block's data in order. A null
        /// DataUnit yields just the three leading bytes.
        /// </summary>
        public byte[] GetBytes()
        {
            System.Collections.Generic.List<byte> gb = new System.Collections.Generic.List<byte>();
            
            this.NID.DUID = (int)dataUnitType;

            gb.Add((byte)blockCount);
            gb.Add(this.NID.NID0);
            gb.Add(this.NID.NID1);

            for (int i = 0; this.DataUnit != null && i < this.DataUnit.Count; i++)
            {
                for (int j = 0; j < this.DataUnit[i].data.Length; j++)
                {
                    gb.Add(this.DataUnit[i].data[j]);
                }
            }

            return gb.ToArray();
        }

        /// <summary>
        /// Writes a fixed eight-byte prefix, then each data byte. Bytes 0x7E, 0x10 and 0xBA are
        /// each replaced by 0x10 followed by 0x01, 0x02 or 0x00. As a result 0x7E and 0xBA never
        /// appear in the body, and every 0x10 there starts a two-byte pair. The output ends with
        /// 0x00 0x7E, and DataUnit must not be null.
        /// </summary>
        public byte[] GetDemoBytes()
        {
            System.Collections.Generic.List<byte> gb = new System.Collections.Generic.List<byte>();

            this.NID.DUID = (int)dataUnitType;
         
            gb.Add((byte)0xBA);
            gb.Add((byte)0x01);
            gb.Add((byte)0x7F);
            gb.Add((byte)0x08);
            gb.Add((byte)0x12);
            gb.Add((byte)0x00);
            gb.Add((byte)0x00);
            gb.Add((byte)0x07);

            for (int i = 0; i < this.DataUnit.Count; i++)
            {
                for (int j = 0; j < this.DataUnit[i].data.Length; j++)
                {
                    byte currbyte = this.DataUnit[i].data[j];

                    switch (currbyte)
                    {
                        case 0x7E:
                            gb.Add((byte)0x10);
                            gb.Add((byte)0x01);
                            break;
                        case 0x10:
                            gb.Add((byte)0x10);
                            gb.Add((byte)0x02);
                            break;
                        case 0xBA:
                            gb.Add((byte)0x10);
                            gb.Add((byte)0x00);
                            break;
                        default:
                            gb.Add(currbyte);
                            break;
                    }
                }
            }
            
            gb.Add((byte)0x00);
            gb.Add((byte)0x7E);
            
            return gb.ToArray();
        }
    }
}
