/*
 * Decodes a system activity request for one site in either of two layouts and exposes the site ID
 * as a field of one GenWatch3 data packet. CreatePacket picks the layout from the header's command
 * type. The flex form walks a block-offset table, while the fixed form requires a 56-byte block
 * and reads fixed offsets. Only the fixed form can return null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
    public class SystemActivityRequest : AtiaPacket
    {
        public SystemActivityRequestOpcode Opcode;
        public Site Site = new Site();

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket p = NewGenWatch3DataPacket();
            NameValueCollection n = p.Decoder.Fields;

            RawDataDecoder.SetField(n, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "Word Count", "1", true);
            RawDataDecoder.SetField(n, "Second Word", "0", true);
            RawDataDecoder.SetField(n, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(n, "Request Site", this.Site.Id.ToString(), true);

            List<GenWatch3DataPacket> l = new List<GenWatch3DataPacket>();
            l.Add(p);
            return l;
        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SystemActivityRequest AtiaPacket = new SystemActivityRequest();
            AtiaPacket.PacketHeader = header;

            // The Flex flag is tested after the header is attached; flex packets go through the
            // offset table, all others through the fixed layout.
            if (AtiaPacket.CommandType.Flex)
            {
                return CreateSystemActivityRequestFlex(data, AtiaPacket, opcode);
            }
            else
            {
                return CreateSystemActivityRequest(data, AtiaPacket, opcode);
            }
        }

        // Packet Decode Methods

        private static SystemActivityRequest CreateSystemActivityRequest(byte[] data, SystemActivityRequest apacket, ushort opcode)
        {
            ///////////////////////////////
            // Packet Length Verification
            ///////////////////////////////

            if (apacket.BlockLength == 0x38 /* 56 bytes */)
            {
                apacket.Opcode = (SystemActivityRequestOpcode)opcode;
            }
            else
            {
                // Any block length other than 56 gives null, so callers of CreatePacket must
                // handle a missing packet.
                return null;
            }

            // In this layout the site is one byte at offset 12 and the timestamp comes later at
            // 48, the reverse of the flex order.
            apacket.Site.Id = GetSByte(data, 12);
            apacket.Timestamp = GetDateTime(data, 48);

            return apacket;
        }

        private static SystemActivityRequest CreateSystemActivityRequestFlex(byte[] data, SystemActivityRequest apacket, ushort opcode)
        {
            apacket.Opcode = (SystemActivityRequestOpcode)opcode;

            ushort offSet = 4;
            // The table layout matches the other flex decoders: count at byte 20, then one offset
            // per block, each shifted by 4 when non-zero.
            ushort dataIndex = (ushort)(16 + offSet);
            ushort itemOffset;
            ushort itemCount = GetUShort(ref dataIndex, data);

            //Block #1
            if (itemCount >= 1)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    // Block 1 is skipped; only its table entry is consumed, so the next read finds
                    // block 2's offset.
                    itemOffset += offSet;
                }
            }
            else
            {
                return apacket;
            }

            //Block #2
            if (itemCount >= 2)
            {
                itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    itemOffset += offSet;

                    apacket.Timestamp = GetDateTime(ref itemOffset, data);

                    // In this layout the site ID is read as a short rather than the single signed
                    // byte used by the fixed layout.
                    apacket.Site.Id = GetShort(ref itemOffset, data);
                }
            }
            else
            {
                return apacket;
            }

            // Reached when block 2 is listed, whether or not its offset was zero.
            return apacket;
        }
    }
}
