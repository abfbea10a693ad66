/*
 * Packet-data message made of a twelve-byte header, a block count and that many twelve-byte
 * blocks. CreatePacket returns null for payloads shorter than thirteen bytes or whose size does
 * not match the count. GetBytes writes the same layout back between the four-byte frame header and
 * the checksum.
 */
using System;
using System.Collections.Generic;

namespace GenWatchPacketClasses.Millennium
{
    public class IPacketData : MillenniumPacket
    {
        #region Fields
        public byte[] Header;
        public byte BlockCount;
        public List<byte[]> Blocks = new List<byte[]>();
        #endregion
        #region Class Methods
        public static MillenniumPacket CreatePacket(MillenniumPacket packet)
        {
            if (packet.Data.Count >= 13)
            {
                IPacketData temp = new IPacketData();
                //get the header
                temp.Header = packet.Data.GetRange(0, 12).ToArray();

                temp.BlockCount = packet.Data[12];
                // For BlockCount 2 the payload must be exactly (2 + 1) * 12 + 1 = 37 bytes:
                // header, count byte and two blocks.
                if (packet.Data.Count == ((temp.BlockCount + 1) * 12 + 1))
                {
                    for (int i = 0; i < temp.BlockCount; i++)
                    {
                        temp.Blocks.Add(packet.Data.GetRange(12 * i + 13, 12).ToArray());
                    }

                    return temp;
                }
                else return null;
            }
            else return null;
        }

        public override byte[] GetBytes(ushort sequence)
        {

            byte[] data;
            // Frame size is 4 header bytes, 12 header data bytes, 1 count byte, 12 per block and 1
            // checksum. The length byte 13 + 12n fits only up to 20 blocks.
            data = new byte[18 + this.Blocks.Count * 12];
            //bytes 0-3
            data[0] = SOM;
            data[1] = (byte)(13 + this.Blocks.Count * 12);
            byte temp = (byte)sequence;
            data[2] = temp;
            temp = (byte)PacketTypes.IPacketData;
            data[3] = temp;
            //data
            for (int i = 0; i < this.Header.Length; i++)
            {
                data[4 + i] = this.Header[i];
            }
            // Written from the field, not from Blocks.Count; the two must agree for the frame to
            // parse back.
            data[16] = this.BlockCount;
            for (int j = 0; j < this.Blocks.Count; j++)
            {
                for (int i = 0; i < 12; i++)
                {
                    data[17 + j * 12 + i] = Blocks[j][i];
                }
            }
            //checksum
            data[data.Length - 1] = GetCheckSum(data);
            FillProperties(data);
            return data;
        }
        #endregion
        #region Constructors
        public IPacketData()
        {
            Opcode = (byte)PacketTypes.IPacketData;
        }
        #endregion
    }
}
