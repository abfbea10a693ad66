/*
 * Parses ATIA command-control blocks into a CommandControl packet and turns that packet into one
 * GenWatch3 data packet of named fields. CreatePacket is the entry point. It attaches the header,
 * then uses CommandType.Flex to pick either the fixed-layout parser or the flex parser. The fixed
 * parser reads known byte offsets and returns null if the block is rejected. The flex parser walks
 * a table of offsets and returns whatever fields it managed to read. ToGenWatch3DataPacket then
 * reads the fields those parsers filled in.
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
    /// Holds the decoded opcode, command number and primary radio identity of one command-control
    /// block. PrimaryRadio is created up front, so both parsers can write into its OperatingId
    /// directly.
    /// </summary>
    public class CommandControl : AtiaPacket
    {
        public CommandControlOpcode Opcode;
        public int CommandNumber;
        public Radio PrimaryRadio = new Radio();

        public CommandControl()
        {
            
        }

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Builds one data packet whose fields always include packet type, opcode, command number
        /// and primary radio identity. Second word and word count are written as the constants 0
        /// and 1.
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
            RawDataDecoder.SetField(fields, "Primary ID", this.PrimaryRadio.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Primary ID Alias", this.PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(fields, "Primary Security ID", this.PrimaryRadio.OperatingId.SecurityId.ToString(), true);

            // A cancel command gets its own packet-type label and repeats the primary ID as the
            // target ID. Every other opcode uses the command type's text as its packet type.
            switch (this.Opcode)
            {
                case CommandControlOpcode.CancelCommand:
                    RawDataDecoder.SetField(fields, "Packet Type", "Cancel Radio Command", true);
                    RawDataDecoder.SetField(fields, "Target ID", this.PrimaryRadio.OperatingId.Id.ToString(), true);
                    break;

                default:
                    RawDataDecoder.SetField(fields, "Packet Type", this.CommandType.ToString(), true);
                    break;
            }

            var result = new List<GenWatch3DataPacket>();
            result.Add(datapacket);

            return result;
        }

        /// <summary>
        /// The header is attached before CommandType.Flex is tested and before either parser runs.
        /// Only the fixed parser can return null; the flex parser may return a partly filled
        /// packet.
        /// </summary>
        internal static AtiaPacket CreatePacket(Byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            CommandControl packet = new CommandControl();
            packet.PacketHeader = header;

            if (packet.CommandType.Flex)
            {
                return CreateCommandControlFlex(data, packet, opcode);
            }
            else
            {
                return CreateCommandControl(data, packet, opcode);
            }

        }

        static CommandControl CreateCommandControl(Byte[] data, CommandControl apacket, UInt16 opcode)
        {
            // Only an 80-byte block with at least 78 bytes of data is accepted. The last field
            // read, the 2-byte security ID at 76, ends at 78. Anything else yields null.
            if (apacket.BlockLength == 80 && Fits(data, 0, 78))
            {
                apacket.Opcode = (CommandControlOpcode)opcode;
            }
            else
            {
                return null;
            }

            // Fixed offsets are: command number at 12, primary ID at 16, timestamp at 52, a
            // 16-byte alias at 60 and the security ID at 76.
            apacket.CommandNumber = AtiaPacket.GetInt(data, 12);
            apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(data, 16);
            apacket.Timestamp = AtiaPacket.GetDateTime(data, 52);
            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(data, 60, 16);
            apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(data, 76);

            return apacket;
        }

        /// <summary>
        /// Starts with a count of offset entries at byte 20, followed by one 2-byte offset per
        /// entry. Each offset is relative to the block start at byte 4, and 0 means the value is
        /// absent. Parsing stops and returns the packet as filled so far when the count runs out or
        /// the data is too short, so this path never returns null.
        /// </summary>
        static CommandControl CreateCommandControlFlex(Byte[] data, CommandControl apacket, UInt16 opcode)
        {
            apacket.Opcode = (CommandControlOpcode)opcode;
            int StartOfBlock = 4; //Assume standard header for now
            // The offset table begins 16 bytes into the block, which is byte 20 of data.
            ushort BlockIndex = (ushort)(16 + StartOfBlock);

            if (!Fits(data, BlockIndex, 2))
            {
                return apacket;
            }
            ushort vACount = AtiaPacket.GetUShort(ref BlockIndex, data);
            // Checks only the entries this parser can use, at most 5 of 2 bytes each. For example,
            // a count of 8 still checks only 10 bytes.
            if (!Fits(data, BlockIndex, Math.Min((int)vACount, 5) * 2))
            {
                return apacket;
            }
            // The first entry is read only to move BlockIndex on to the second; no field is taken
            // from it.
            if (vACount >= 1)
            {
                ushort vAOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                if (vAOffset > 0)
                {
                    vAOffset += (ushort)StartOfBlock;
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 2)
            {
                ushort vAOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 2 points at a timestamp followed by the command number, 12 bytes in all.
                // An entry value of 10 places them at data byte 14. The fit check adds
                // StartOfBlock so it tests the same place reading starts.
                if (vAOffset > 0 && Fits(data, vAOffset + StartOfBlock, 12))
                {
                    vAOffset += (ushort)StartOfBlock;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref vAOffset, data);
                    apacket.CommandNumber = AtiaPacket.GetInt(ref vAOffset, data);
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 3)
            {
                ushort vAOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 3 points at the 4-byte primary ID.
                if (vAOffset > 0 && Fits(data, vAOffset + StartOfBlock, 4))
                {
                    vAOffset += (ushort)StartOfBlock;
                    apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref vAOffset, data);
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 4)
            {
                ushort vAOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 4 points at the 2-byte security ID.
                if (vAOffset > 0 && Fits(data, vAOffset + StartOfBlock, 2))
                {
                    vAOffset += (ushort)StartOfBlock;
                    apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref vAOffset, data);
                }
            }
            else
            {
                return apacket;
            }
            if (vACount >= 5)
            {
                ushort vAOffset = AtiaPacket.GetUShort(ref BlockIndex, data);
                // Entry 5 points at an alias structure of two 2-byte words. When the second word
                // is at least 1, a further word gives the text's offset relative to the structure
                // start, vBaseOffset. At that offset a 2-byte length precedes the alias text, and
                // the text is read only if that many bytes remain.
                if (vAOffset > 0 && Fits(data, vAOffset + StartOfBlock, 4))
                {
                    vAOffset += (ushort)StartOfBlock;
                    ushort vBaseOffset = vAOffset;
                    ushort vOffset;
                    ushort vOffset2;
                    ushort AliasCountAndOffset = AtiaPacket.GetUShort(ref vAOffset, data);
                    ushort AliasOffset = AtiaPacket.GetUShort(ref vAOffset, data);
                    if (AliasOffset >= 1 && Fits(data, vAOffset, 2))
                    {
                        vOffset = AtiaPacket.GetUShort(ref vAOffset, data);
                        if (vOffset > 0 && Fits(data, vOffset + vBaseOffset, 2))
                        {
                            vOffset += vBaseOffset;
                            vOffset2 = AtiaPacket.GetUShort(ref vOffset, data);
                            if (Fits(data, vOffset, vOffset2))
                            {
                                apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref vOffset, data, vOffset2);
                            }
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }
            return apacket;

        }

        /// <summary>
        /// Returns true only when data is non-null, offset and count are non-negative, and offset +
        /// count does not pass the end. The sum is taken as long so it cannot wrap. For a 78-byte
        /// array, Fits(data, 76, 2) is true and Fits(data, 77, 2) is false.
        /// </summary>
        private static bool Fits(Byte[] data, int offset, int count)
        {
            return data != null && offset >= 0 && count >= 0 && (long)offset + count <= data.Length;
        }
    }
}
