using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchTools;
using static GenWatchPacketClasses.Atia.Affiliation;

namespace GenWatchPacketClasses.Atia
{
    public class DatabaseRequest : AtiaPacket
    {
        public DatabaseRequestOpcode Opcode;
        public Radio PrimaryRadio = new Radio();

        public DatabaseRequest()
            : base()
        { }
                
        public override string  OpcodeToString()
        {
 	        return Opcode.ToString();
        }

        /// <summary>
        /// Converts the ATIA packet to a GenWatch3 packet.
        /// </summary>
        /// <returns>A GenWatch3 packet.</returns>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket pac = this.NewGenWatch3DataPacket();
            NameValueCollection f = pac.Decoder.Fields;

            RawDataDecoder.SetField(f, "Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(f, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(f, "Word Count", "1", true);
            RawDataDecoder.SetField(f, "Second Word", "0", true);

            RawDataDecoder.SetField(f, "Block Opcode", this.Opcode.ToString(), true);

            RawDataDecoder.SetField(f, "Primary ID", this.PrimaryRadio.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Primary ID Alias", this.PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(f, "Primary Security ID", this.PrimaryRadio.OperatingId.SecurityId.ToString(), true);
                        
            List<GenWatch3DataPacket> rl = new List<GenWatch3DataPacket>();
            rl.Add(pac);

            return rl;
        }

        /// <summary>
        /// Parses an ATIA Database Request from a ATIA packet and returns the ATIA Database Request packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="header">The ATIA packet header.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The Atia Database Request packet as an object or null if the packet is invalid.</returns>
        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            DatabaseRequest apacket = new DatabaseRequest();
            apacket.PacketHeader = header;

            if (apacket.CommandType.Flex == true)
            {
                return DatabaseRequest.CreateDatabaseRequestFlex(data, apacket, opcode);
            }
            return null;
        }

        /// <summary>
        /// Parses the raw data of a flex packet into the ATIA Database Request packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="apacket">The ATIA Database Request packet.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The ATIA Database Request packet.</returns>
        private static DatabaseRequest CreateDatabaseRequestFlex(byte[] data, DatabaseRequest apacket, UInt16 opcode)
        {
            apacket.Opcode = (DatabaseRequestOpcode)opcode;
            //Initialize Servicing Variables for Parsing Packets
            UInt16 pointer;
            UInt16 header_length = 4;
            UInt16 count = (UInt16)(16 + header_length);
            UInt16 offset;
            UInt16 element_pointer;
            UInt16 var_length = GetUShort(ref count, data);
            if (var_length >= 1)
            {
                offset = GetUShort(ref count, data);
                if (offset > 0)
                {
                    offset += header_length;
                    element_pointer = offset;
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 2)
            {
                offset = GetUShort(ref count, data);
                if (offset > 0)
                {
                    offset += header_length;
                    element_pointer = offset;
                    apacket.PrimaryRadio.OperatingId.Id = GetInt(ref offset, data);
                    
                        if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 32))
                        {
                            apacket.Timestamp = GetDateTime(ref offset, data);
                        }
                        else
                        {
                            apacket.Timestamp = DateTime.Now;
                        }
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 3)
            {
                offset = GetUShort(ref count, data);
                if (offset > 0)
                {
                    offset += header_length;
                    element_pointer = offset;
                    UInt16 word_count = GetUShort(ref offset, data);
                    UInt16 element_count = GetUShort(ref offset, data);
                    if (element_count >= 1)
                    {
                        pointer = GetUShort(ref offset, data);
                        if (pointer > 0)
                        {
                            pointer += element_pointer;
                            UInt16 size = GetUShort(ref pointer, data);
                            apacket.PrimaryRadio.OperatingId.Alias = GetString(ref pointer, data, size);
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
    }
}
