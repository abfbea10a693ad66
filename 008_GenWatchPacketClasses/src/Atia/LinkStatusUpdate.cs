/*
 * Decodes a link status update block, whose only payload value is a timestamp, and republishes it
 * as a GenWatch3 record that carries just the packet type and opcode. CreatePacket chooses the
 * flex or fixed parser from the header's command type. The fixed parser needs a block length of 54
 * and returns null otherwise.
 */
using System;
using System.Collections.Generic;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class LinkStatusUpdate : AtiaPacket
    {
        public LinkStatusUpdateOpcode Opcode;

        public LinkStatusUpdate()
        {
        }

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            var gw3DataPacket = NewGenWatch3DataPacket();
            var collection = gw3DataPacket.Decoder.Fields;

            // Unlike InterconnectCallInfo, the packet type label comes from the header's command
            // type rather than a fixed name.
            RawDataDecoder.SetField(collection, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(collection, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(collection, "Word Count", "1", true);
            RawDataDecoder.SetField(collection, "Second Word", "0", true);

            RawDataDecoder.SetField(collection, "Block Opcode", Opcode.ToString(), true);

            var packets = new List<GenWatch3DataPacket> { gw3DataPacket };
            return packets;
        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            var apacket = new LinkStatusUpdate { PacketHeader = header };

            return apacket.CommandType.Flex
                       ? (AtiaPacket)CreateLinkStatusUpdateFlex(data, apacket, opcode)
                       : CreateLinkStatusUpdate(data, apacket, opcode);
        }

        private static LinkStatusUpdate CreateLinkStatusUpdate(byte[] data, LinkStatusUpdate apacket, UInt16 opcode)
        {
            if (apacket.BlockLength == 54)
            {
                apacket.Opcode = (LinkStatusUpdateOpcode)opcode;
            }
            else
            {
                return null;
            }

            // In the fixed layout the timestamp sits at byte 46.
            apacket.Timestamp = GetDateTime(data, 46);

            return apacket;
        }

        private static LinkStatusUpdate CreateLinkStatusUpdateFlex(byte[] data, LinkStatusUpdate apacket, UInt16 opcode)
        {
            apacket.Opcode = (LinkStatusUpdateOpcode)opcode;

            const int dataOffset = 4;

            // The flex directory begins at byte 20 with a sub-block count, and only the first
            // sub-block is read. Its entry plus the 4-byte offset gives where the timestamp
            // starts. A count of zero or a zero entry leaves Timestamp unset.
            ushort index = 16 + dataOffset;
            ushort length;

            var subBlocks = GetUShort(ref index, data);
            if (subBlocks >= 1)
            {
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;

                    apacket.Timestamp = GetDateTime(ref length, data);
                }
            }
            else
            {
                return apacket;
            }

            return apacket;
        }
    }
}
