/*
 * Decodes an ATIA system activity update into an object that holds its opcode and, for Flex
 * packets, a time stamp, and turns it into one GenWatch3 data packet of display fields.
 * CreatePacket builds the object from the raw bytes and the parsed header; ToGenWatch3DataPacket
 * reads only Opcode and CommandType, so OpcodeToString and the Block Opcode field show the same
 * name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    // The body of this command type is not laid out anywhere in the code: it decodes the opcode of
    // the header and, from a Flex packet, the time stamp that opens block #2 as in every Flex packet.
    public class SystemActivityUpdate : AtiaPacket
    {
        public SystemActivityUpdateOpcode Opcode;

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket p = NewGenWatch3DataPacket();
            NameValueCollection n = p.Decoder.Fields;

            // Both type fields carry the command type; the word count and second word are fixed
            // values, not read from the packet.
            RawDataDecoder.SetField(n, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "Word Count", "1", true);
            RawDataDecoder.SetField(n, "Second Word", "0", true);
            RawDataDecoder.SetField(n, "Block Opcode", Opcode.ToString(), true);

            List<GenWatch3DataPacket> l = new List<GenWatch3DataPacket>();
            l.Add(p);
            return l;
        }

        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SystemActivityUpdate apacket = new SystemActivityUpdate();
            apacket.PacketHeader = header;
            apacket.Opcode = (SystemActivityUpdateOpcode)opcode;

            // A non-Flex packet gets only the header opcode; its Timestamp is not set here.
            if (!apacket.CommandType.Flex)
            {
                return apacket;
            }

            // The item count is read at byte 20, which is 16 past the 4-byte offset.
            ushort offSet = 4;
            ushort dataIndex = (ushort)(16 + offSet);
            ushort itemCount = GetUShort(ref dataIndex, data);

            //Block #2
            if (itemCount >= 2)
            {
                // Skips the two bytes that come before the offset entry of block #2.
                dataIndex += 2;
                ushort itemOffset = GetUShort(ref dataIndex, data);
                if (itemOffset > 0)
                {
                    // Block offsets count from the 4-byte offset, so a stored offset of 30 is read
                    // at byte 34; a zero offset means no time stamp is read.
                    itemOffset += offSet;
                    apacket.Timestamp = GetDateTime(ref itemOffset, data);
                }
            }

            return apacket;
        }
    }
}
