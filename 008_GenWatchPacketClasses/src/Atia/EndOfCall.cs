/*
 * Decodes an ATIA end-of-call packet into the call identifiers, the end reason and the local zone,
 * then writes them into named fields of one GenWatch3 data packet. The packet may come in one of
 * three layouts: fixed, flex, or flex conventional. CreatePacket stores the header and dispatches
 * on CommandType: flex plus conventional goes to the conventional parser, flex alone goes to the
 * flex parser, and everything else goes to the fixed parser, the only one that can return null.
 * ToGenWatch3DataPacket writes the common header fields and then calls AddFields and
 * AddOtherFields, which write the call data in two groups.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class EndOfCall : AtiaPacket
    {
        public EndOfCallOpcode Opcode;
        public CallId CallNumber = new CallId();
        public EndOfCallReason EndOfCallReason;
        public Zone LocalZone;

        public EndOfCall()
            : base()
        { }

        public override string  OpcodeToString()
        {
 	        return Opcode.ToString();
        }

        /// <summary>
        /// AddFields and AddOtherFields read every value from the packet argument rather than from
        /// this instance, so any EndOfCall can be passed; ToGenWatch3DataPacket passes this.
        /// </summary>
        public void AddFields(GenWatch3DataPacket rpacket, EndOfCall packet)
        {
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Block Opcode", packet.Opcode.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Reason", packet.EndOfCallReason.ToString(), true);
            // The boolean flag is written as "1" when true and "0" when false.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Controlling Zone Controlled", packet.CallNumber.ControllingZoneControlled ? "1" : "0", true);
        }

        public void AddOtherFields(GenWatch3DataPacket rpacket, EndOfCall packet)
        {
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call Number", packet.CallNumber.CallNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Universal Call Number", packet.CallNumber.UniversalCallNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Sequence Number", packet.CallNumber.SequenceNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Event Number", packet.CallNumber.EventNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Local Zone", packet.LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Controlling Zone", packet.CallNumber.ControllingZone.Id.ToString(), true);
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

            AddFields(pac, this);
            AddOtherFields(pac, this);

            List<GenWatch3DataPacket> rl = new List<GenWatch3DataPacket>();
            rl.Add(pac);

            return rl;
        }

        /// <summary>
        /// Parses an ATIA End Of Call from a ATIA packet and returns the ATIA End Of Call packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="header">The ATIA packet header.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The Atia End Of Call packet as an object or null if the packet is invalid.</returns>
        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            EndOfCall apacket = new EndOfCall();
            apacket.PacketHeader = header;
            if (apacket.CommandType.Flex == true)
            {
                // Conventional is checked only inside the flex branch, so a non-flex packet always
                // takes the fixed parser whatever its Conventional flag says.
                if (apacket.CommandType.Conventional == true)
                {
                    return EndOfCall.CreateConventionalEndoFCall(data, apacket, opcode);
                }
                return EndOfCall.CreateEndofCallFlex(data, apacket, opcode);
            }
            else
            {
                return EndOfCall.CreateEndOfCall(data, apacket, opcode);
            }
        }

        private static EndOfCall CreateEndOfCall(byte[] data, EndOfCall apacket, UInt16 opcode)
        {
            // A fixed-format end of call must have a BlockLength of exactly 68; any other length
            // returns null.
            if (apacket.BlockLength == 68)
            {
                apacket.Opcode = (EndOfCallOpcode)opcode;
            }
            else
            {
                return null;
            }
            // Fixed offsets from PacketHeaderBaseLength: call number +0, reason +2, local zone +3,
            // timestamp +4, controlling-zone flag +12, controlling zone +13, universal call number
            // +14, sequence +18, event +20.
            apacket.CallNumber.CallNumber = GetUShort(data, PacketHeaderBaseLength);
            apacket.EndOfCallReason = (EndOfCallReason)GetByte(data, (ushort)(PacketHeaderBaseLength + 2));
            apacket.LocalZone.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 3));
            apacket.Timestamp = GetDateTime(data, (ushort)(PacketHeaderBaseLength + 4));

            // Any nonzero byte counts as true; only 0 gives false.
            apacket.CallNumber.ControllingZoneControlled = GetByte(data, (ushort)(PacketHeaderBaseLength + 12)) == 0 ? false : true;
            apacket.CallNumber.ControllingZone.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 13));
            apacket.CallNumber.UniversalCallNumber = GetUInt(data, (ushort)(PacketHeaderBaseLength + 14));
            apacket.CallNumber.SequenceNumber = GetShort(data, (ushort)(PacketHeaderBaseLength + 18));
            apacket.CallNumber.EventNumber = GetShort(data, (ushort)(PacketHeaderBaseLength + 20));
            return apacket;
        }
        private static EndOfCall CreateEndofCallFlex(byte[] data, EndOfCall apacket, UInt16 opcode)
        {
            apacket.Opcode = (EndOfCallOpcode)opcode;
            //Initialize Servicing Variables for Parsing Packets
            UInt16 header_length = 4;
            // The element count sits at byte 20 (16 + header_length) and the 2-byte element
            // offsets follow. The first offset is read only to move count on to the second entry,
            // and an offset of 0 leaves an element unread.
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
                    // The second element is read in this fixed order; in the flex layout the
                    // controlled flag comes before the reason byte.
                    apacket.Timestamp = GetDateTime(ref element_pointer, data);
                    apacket.CallNumber.UniversalCallNumber = GetUInt(ref element_pointer, data);
                    apacket.CallNumber.SequenceNumber = GetShort(ref element_pointer, data);
                    apacket.CallNumber.EventNumber = GetShort(ref element_pointer, data);
                    apacket.LocalZone.Id = GetShort(ref element_pointer, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref element_pointer, data);
                    apacket.CallNumber.ControllingZoneControlled = GetByte(ref element_pointer, data) == 0 ? false : true;
                    apacket.EndOfCallReason = (EndOfCallReason)GetByte(ref element_pointer, data);
                }
            }
            else
            {
                return apacket;
            }

            return apacket;
        }
        private static EndOfCall CreateConventionalEndoFCall(byte[] data, EndOfCall apacket, UInt16 opcode)
        {
            // Opcode is set before the element count is checked, so even a packet with no elements
            // comes back with its opcode.
            apacket.Opcode = (EndOfCallOpcode)opcode;
            UInt16 header_length = 4;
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
                    apacket.CallNumber.UniversalCallNumber = GetUInt(ref element_pointer, data);
                    apacket.CallNumber.SequenceNumber = GetShort(ref element_pointer, data);
                    apacket.CallNumber.EventNumber = GetShort(ref element_pointer, data);
                    apacket.LocalZone.Id = GetShort(ref element_pointer, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref element_pointer, data);
                    // The conventional layout matches the flex one up to the controlling zone,
                    // then has the reason byte and one byte that is read and dropped. There is no
                    // controlled flag, so ControllingZoneControlled keeps the value a new CallId
                    // starts with, and AddFields reports that value.
                    apacket.EndOfCallReason = (EndOfCallReason)GetByte(ref element_pointer, data);
                    GetByte(ref element_pointer, data);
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
