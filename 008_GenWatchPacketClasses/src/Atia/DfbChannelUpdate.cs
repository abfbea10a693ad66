/*
 * Decodes an ATIA DFB channel update into the call it belongs to, the active site and channel, a
 * list of related site-channel pairs and the local zone, then copies these values into named
 * fields of a single GenWatch3 data packet. CreatePacket sends flex packets to an offset-table
 * parser and all others to a fixed-layout parser that returns null unless the block length is 80.
 * The fixed layout carries only the short call number. The flex layout carries the universal call
 * number and controlling zone instead, so which CallId fields are filled depends on the format.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class DfbChannelUpdate : AtiaPacket
    {
        public DfbChannelUpdateOpcode Opcode;
        public CallId CallNumber = new CallId();
        public Site ActiveSite;
        public Channel ActiveChannel;
        public SiteChannelList RelatedSiteChannels = new SiteChannelList();
        public Zone LocalZone;

        public DfbChannelUpdate()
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

            // Call Number uses the CallId's own ToString rather than its CallNumber field.
            // Universal Call Number and Controlling Zone are set only by the flex parser, so
            // fixed-format packets report whatever a new CallId holds.
            RawDataDecoder.SetField(f, "Call Number", this.CallNumber.ToString(), true);
            RawDataDecoder.SetField(f, "Universal Call Number", this.CallNumber.UniversalCallNumber.ToString(), true);

            RawDataDecoder.SetField(f, "Active Site", this.ActiveSite.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Active Channel", this.ActiveChannel.Position.ToString(), true);

            // The whole related list is flattened into one field through SiteChannelList.ToString.
            RawDataDecoder.SetField(f, "Related Site Channels", this.RelatedSiteChannels.ToString(), true);

            RawDataDecoder.SetField(f, "Local Zone", this.LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Controlling Zone", this.CallNumber.ControllingZone.Id.ToString(), true);
                        
            List<GenWatch3DataPacket> rl = new List<GenWatch3DataPacket>();
            rl.Add(pac);

            return rl;
        }

        /// <summary>
        /// Parses an ATIA DFB Channel Update from a ATIA packet and returns the ATIA DFB Channel Update packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="header">The ATIA packet header.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The Atia DFB Channel Update packet as an object or null if the packet is invalid.</returns>
        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            DfbChannelUpdate apacket = new DfbChannelUpdate();
            apacket.PacketHeader = header;
            if (apacket.CommandType.Flex == true)
            {
                return DfbChannelUpdate.CreateDfbChannelUpdateFlex(data, apacket, opcode);
            }
            else
            {
                return DfbChannelUpdate.CreateDfbChannelUpdate(data, apacket, opcode);
            }
        }

        private static DfbChannelUpdate CreateDfbChannelUpdate(byte[] data, DfbChannelUpdate apacket, UInt16 opcode)
        {
            // Any block length other than 80 makes the fixed-format parse return null.
            if (apacket.BlockLength == 80)
            {
                apacket.Opcode = (DfbChannelUpdateOpcode)opcode;
            }
            else
            {
                return null;
            }
            apacket.CallNumber.CallNumber = GetShort(data, PacketHeaderBaseLength);
            apacket.ActiveSite.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 2));
            apacket.ActiveChannel.Position = GetSByte(data, (ushort)(PacketHeaderBaseLength + 3));
            // Seven site-channel pairs start at +4. Because the timestamp starts at +18, the pairs
            // have 14 bytes, and the local zone follows at +26.
            FillSiteChannelsFromPairs(apacket.RelatedSiteChannels, data, (ushort)(PacketHeaderBaseLength + 4), 7, false);
            apacket.Timestamp = GetDateTime(data, (ushort)(PacketHeaderBaseLength + 18));
            apacket.LocalZone.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 26));
            return apacket;
        }
        private static DfbChannelUpdate CreateDfbChannelUpdateFlex(byte[] data, DfbChannelUpdate apacket, UInt16 opcode)
        {
            apacket.Opcode = (DfbChannelUpdateOpcode)opcode;
            //Initialize Servicing Variables for Parsing Packets
            UInt16 pointer;
            UInt16 header_length = 4;
            // The element count sits at byte 20 (16 + header_length) and the 2-byte element
            // offsets follow it. Each offset plus header_length is an index into data, and an
            // offset of 0 skips that element.
            UInt16 count = (UInt16)(16 + header_length);
            UInt16 element_count;
            UInt16 element_pointer;
            UInt16 var_length = GetUShort(ref count, data);
            if (var_length >= 1)
            {
                // The first offset is read only to move count on to the second entry.
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 2)
            {
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // The second element is read strictly in this order: timestamp, universal call
                    // number, controlling zone, local zone, active site, channel position, and
                    // then one byte that is read and dropped to keep the position aligned.
                    apacket.Timestamp = GetDateTime(ref element_pointer, data);
                    apacket.CallNumber.UniversalCallNumber = GetUInt(ref element_pointer, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref element_pointer, data);
                    apacket.LocalZone.Id = GetShort(ref element_pointer, data);
                    apacket.ActiveSite.Id = GetShort(ref element_pointer, data);
                    apacket.ActiveChannel.Position = GetSByte(ref element_pointer, data);
                    GetByte(ref element_pointer, data);
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 3)
            {
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // element_start keeps the element's base index, because the pair-list offset
                    // is relative to it while element_pointer moves on.
                    UInt16 element_start = element_pointer;
                    UInt16 element_count2 = GetUShort(ref element_pointer, data);
                    if (element_count2 >= 1)
                    {
                        pointer = GetUShort(ref element_pointer, data);
                        if (pointer > 0)
                        {
                            pointer += element_start;
                            // Arguments are evaluated left to right, so GetUShort reads the pair
                            // count at pointer and advances it before the fill method runs.
                            // Because pointer is passed by ref, the method starts reading pairs
                            // just past the count. For example, element_start 50 and an offset of
                            // 6 put the count at index 56.
                            FillSiteChannelsFromPairs(ref pointer, apacket.RelatedSiteChannels, data, GetUShort(ref pointer, data), true);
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
