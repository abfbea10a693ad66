/*
 * Parses ATIA command-status blocks (opcodes include Busy, Rejected and Sent) into a CommandStatus
 * packet and converts it to one GenWatch3 data packet of named fields. CreatePacket attaches the
 * header and uses CommandType.Flex to choose the fixed or flex parser. The fixed parser returns
 * null on a wrong block length or short data. The flex parser returns whatever it read.
 * ToGenWatch3DataPacket then reads the fields they set.
 */
using GenWatchBase;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net.Sockets;
using System.Text;
using System.Timers;

using GenWatchTools;
using GenWatchPacketClasses;
using GenWatchPacketClasses.Atia;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// Holds the opcode, command number, reject reason and local zone of one command-status block.
    /// </summary>
    public class CommandStatus : AtiaPacket
    {
        public CommandStatusOpcode Opcode;
        public int CommandNumber;
        public RejectReason RejectReason;
        public Zone LocalZone;

        public CommandStatus()
        {
            
        }

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Emits one data packet that always carries command number, reject reason and local zone
        /// ID. Busy, Rejected and Sent get their own packet-type text, and any other opcode falls
        /// back to the generic label.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket datapacket = this.NewGenWatch3DataPacket();
            NameValueCollection fields = datapacket.Decoder.Fields;


            RawDataDecoder.SetField(fields, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(fields, "Block Opcode", this.Opcode.ToString(), true);
            RawDataDecoder.SetField(fields, "Second Word", "0", true);
            RawDataDecoder.SetField(fields, "Word Count", "1", true);

            RawDataDecoder.SetField(fields, "Command Number", this.CommandNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "Reject Reason", this.RejectReason.ToString(), true);
            RawDataDecoder.SetField(fields, "Local Zone", this.LocalZone.Id.ToString(), true);

            switch (this.Opcode)
            {
                case CommandStatusOpcode.Busy:
                    RawDataDecoder.SetField(fields, "Packet Type", "Command Status Busy", true);
                    break;
                case CommandStatusOpcode.Rejected:
                    RawDataDecoder.SetField(fields, "Packet Type", "Command Status Rejected", true);
                    break;
                case CommandStatusOpcode.Sent:
                    RawDataDecoder.SetField(fields, "Packet Type", "Command Status Sent", true);
                    break;
                default:
                    RawDataDecoder.SetField(fields, "Packet Type", "Command Status", true);
                    break;
            }

            var result = new List<GenWatch3DataPacket>();
            result.Add(datapacket);

            return result;
        }

        internal static AtiaPacket CreatePacket(Byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            CommandStatus packet = new CommandStatus();
            packet.PacketHeader = header;

            if (packet.CommandType.Flex)
            {
                return CreateCommandStatusFlex(data, packet, opcode);
            }
            else
            {
                return CreateCommandStatus(data, packet, opcode);
            }

        }

        static CommandStatus CreateCommandStatus(Byte[] data, CommandStatus apacket, UInt16 opcode)
        {
            // Only a 60-byte block with at least 27 bytes of data is accepted. The last field
            // read, the 1-byte zone at 26, ends at 27.
            if (apacket.BlockLength == 60 && Fits(data, 0, 27))
            {
                apacket.Opcode = (CommandStatusOpcode)opcode;
            }
            else
            {
                return null;
            }

            // Fixed offsets are: command number at 12, 2-byte reject reason at 16, timestamp at 18
            // and zone as a signed byte at 26. A reject value with no named enum member is kept as
            // its number.
            apacket.CommandNumber = AtiaPacket.GetInt(data, 12);
            apacket.RejectReason = (RejectReason) AtiaPacket.GetUShort(data, 16);
            apacket.Timestamp = AtiaPacket.GetDateTime(data, 18);
            apacket.LocalZone.Id = AtiaPacket.GetSByte(data, 26);

            return apacket;
        }

        /// <summary>
        /// Uses the same flex layout as CommandControl: entry count at byte 20, then 2-byte offsets
        /// relative to byte 4, with 0 meaning absent. Up to 3 entries are used, and parsing stops
        /// early with the packet as filled so far.
        /// </summary>
        static CommandStatus CreateCommandStatusFlex(Byte[] data, CommandStatus apacket, UInt16 opcode)
        {
            apacket.Opcode = (CommandStatusOpcode)opcode;
            int StartOfBlock = 4; //Assume standard header for now
            ushort BlockIndex = (ushort)(16 + StartOfBlock);
            ushort vOffset;
            if (!Fits(data, BlockIndex, 2))
            {
                return apacket;
            }
            ushort vACount = AtiaPacket.GetUShort(ref BlockIndex, data);
            // A count of 1 checks 2 bytes; any count above 3 still checks only 6.
            if (!Fits(data, BlockIndex, Math.Min((int)vACount, 3) * 2))
            {
                return apacket;
            }
            // The first entry only advances BlockIndex; no field is taken from it.
            if (vACount >= 1)
            {
                vOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                if (vOffset > 0)
                {
                    vOffset += (ushort)StartOfBlock;
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 2)
            {
                vOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 2 holds timestamp, command number and a 2-byte zone, 14 bytes in all. Here
                // the zone is read as a short, while the fixed layout reads one signed byte.
                if (vOffset > 0 && Fits(data, vOffset + StartOfBlock, 14))
                {
                    vOffset += (ushort)StartOfBlock;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref vOffset, data);
                    apacket.CommandNumber = AtiaPacket.GetInt(ref vOffset, data);
                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref vOffset, data);
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 3)
            {
                vOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 3 points at the 2-byte reject reason, cast to the enum as in the fixed
                // layout.
                if (vOffset > 0 && Fits(data, vOffset + StartOfBlock, 2))
                {
                    vOffset += (ushort)StartOfBlock;
                    apacket.RejectReason = (RejectReason)AtiaPacket.GetUShort(ref vOffset, data);
                }
            }
            else
            {
                return apacket;
            }
            return apacket;

        }

        /// <summary>
        /// Returns true only for non-null data, non-negative offset and count, and an offset +
        /// count (summed as long) that does not pass the end of data.
        /// </summary>
        private static bool Fits(Byte[] data, int offset, int count)
        {
            return data != null && offset >= 0 && count >= 0 && (long)offset + count <= data.Length;
        }
    }
}
