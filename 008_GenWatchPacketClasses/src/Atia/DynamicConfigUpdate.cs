/*
 * Decodes an ATIA dynamic configuration update, which carries a timestamp and a list of per-site
 * interconnect limits, and writes each limit as its own named field of one GenWatch3 data packet.
 * CreatePacket hands every packet to the flex parser without checking CommandType, and that parser
 * always returns the packet, so parsing this type never yields null. Limits are added to the list
 * in the order they appear in the packet.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class DynamicConfigUpdate : AtiaPacket
    {
        public DynamicConfigUpdateOpcode Opcode;
        /// <summary>
        /// InterconnectLimits is filled only from the second flex element and stays empty when that
        /// element is missing or its offset is 0.
        /// </summary>
        public List<InterconnectLimit> InterconnectLimits = new List<InterconnectLimit>();

        public DynamicConfigUpdate()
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

            for (int i = 0; i < this.InterconnectLimits.Count; i++)
            {
                // Each limit gets a field named after its site. Site 3 with 5 calls and 10 minutes
                // becomes "Interconnect Limits for Site 3" with the value "Maximum Calls: 5,
                // Maximum Call Duration(min): 10". Limits that share a site ID write to the same
                // field name.
                RawDataDecoder.SetField(f, "Interconnect Limits for Site " + InterconnectLimits[i].SiteID, "Maximum Calls: " + InterconnectLimits[i].MaxCalls + ",  Maximum Call Duration(min): " + InterconnectLimits[i].MaxCallDurationInMinutes, true);
            }
                        
            List<GenWatch3DataPacket> rl = new List<GenWatch3DataPacket>();
            rl.Add(pac);

            return rl;
        }

        /// <summary>
        /// Parses an ATIA Dynamic Config Update from a ATIA packet and returns the ATIA Dynamic Config Update packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="header">The ATIA packet header.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The Atia Dynamic Config Update packet.</returns>
        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            DynamicConfigUpdate apacket = new DynamicConfigUpdate();
            apacket.PacketHeader = header;
            return DynamicConfigUpdate.CreateDynamicConfigUpdateFlex(data, apacket, opcode);
        }

        private static DynamicConfigUpdate CreateDynamicConfigUpdateFlex(byte[] data, DynamicConfigUpdate apacket, UInt16 opcode)
        {
            apacket.Opcode = (DynamicConfigUpdateOpcode)opcode;
            //Initialize Servicing Variables for Parsing Packets
            UInt16 header_length = 4;
            // The element count sits at byte 20 (16 + header_length) with the 2-byte offsets after
            // it; the first offset is read only to move count on to the second entry.
            UInt16 count = (UInt16)(16 + header_length);
            UInt16 element_pointer;
            UInt16 var_length = GetUShort(ref count, data);
            if (var_length >= 1)
            {
                element_pointer = GetUShort(ref count, data);
                if (element_pointer > 0)
                {
                    element_pointer += header_length;
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 2)
            {
                element_pointer = GetUShort(ref count, data);
                if (element_pointer > 0)
                {
                    element_pointer += header_length;
                    apacket.Timestamp = GetDateTime(ref element_pointer, data);
                    // A count of zero or less leaves the list empty, because the loop body never
                    // runs.
                    short cntInterconnectLimits = GetShort(ref element_pointer, data);
                    for (int i = 0; i < cntInterconnectLimits; i++)
                    {
                        // l is declared without new, so C# requires every field to be assigned
                        // before it is passed to Add. Each limit takes four bytes: a short site
                        // ID, then one byte each for maximum calls and maximum duration in
                        // minutes.
                        InterconnectLimit l;
                        l.SiteID = GetShort(ref element_pointer, data);
                        l.MaxCalls = GetByte(ref element_pointer, data);
                        l.MaxCallDurationInMinutes = GetByte(ref element_pointer, data);
                        apacket.InterconnectLimits.Add(l);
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
