/*
 * Decodes an ATIA interconnect call information block from raw bytes into typed fields, then
 * writes it out as a named-field GenWatch3 record. CreatePacket looks at the header's command type
 * and picks one of two parsers. The fixed-layout parser reads values at set byte offsets and
 * rejects any block whose length is not 104. The flex parser walks a directory of sub-block
 * positions. Both parsers fill the same public fields, which ToGenWatch3DataPacket then renders as
 * strings; any field a layout does not carry keeps its default.
 */
using System;
using System.Collections.Generic;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class InterconnectCallInfo : AtiaPacket
    {
        public InterconnectCallInfoOpcode Opcode;

        public InterconnectCallType CallType;

        public CallFeature CallFeature;

        /// <summary>
        /// Read as two bytes in the fixed layout and as four bytes in the flex layout.
        /// </summary>
        public uint Duration;

        public string PhoneNumber;

        public SiteChannel IntelliRepeater;

        public Mbx Mbx;

        public sbyte PortGroupId;

        public sbyte RouteNumber;

        /// <summary>
        /// Set only by the fixed layout, from byte 102.
        /// </summary>
        public sbyte PacketPartNumber;

        /// <summary>
        /// Created up front so the parsers can assign nested values, such as the call number and
        /// controlling zone, directly.
        /// </summary>
        public CallId CallNumber = new CallId();

        public Radio PrimaryRadio = new Radio();

        public InterconnectCallInfo()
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


            RawDataDecoder.SetField(collection, "Packet Type", @"Interconnect Call Info", true);
            RawDataDecoder.SetField(collection, "ATIA Packet Type", @"Interconnect Call Info", true);
            RawDataDecoder.SetField(collection, "Word Count", "1", true);
            RawDataDecoder.SetField(collection, "Second Word", "0", true);


            RawDataDecoder.SetField(collection, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(collection, "Universal Call Number", CallNumber.UniversalCallNumber.ToString(), true);
            // ID and Subscriber ID, and their aliases, both come from the primary radio's
            // operating ID, so each pair always matches.
            RawDataDecoder.SetField(collection, "ID", PrimaryRadio.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(collection, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(collection, "Subscriber ID", PrimaryRadio.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(collection, "Subscriber Alias", PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(collection, "Subscriber Security ID", PrimaryRadio.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(collection, "Call Type", CallType.ToString(), true);
            RawDataDecoder.SetField(collection, "Call Feature", CallFeature.ToString(), true);
            RawDataDecoder.SetField(collection, "Duration", Duration.ToString(), true);
            RawDataDecoder.SetField(collection, "Phone Number", PhoneNumber, true);
            // In the fixed layout, the IntelliRepeater and MBX fields below are two readings of
            // the same bytes 38 and 39. The flex parser sets neither, so flex packets report their
            // defaults.
            RawDataDecoder.SetField(collection, "IntelliRepeater Site", IntelliRepeater.Site.Id.ToString(), true);
            RawDataDecoder.SetField(collection, "IntelliRepeater Channel", IntelliRepeater.Channel.Position.ToString(), true);
            RawDataDecoder.SetField(collection, "MBX ID", Mbx.Id.ToString(), true);
            RawDataDecoder.SetField(collection, "MBX Module Number", Mbx.Module.ToString(), true);
            RawDataDecoder.SetField(collection, "MBX Slot Number", Mbx.Slot.ToString(), true);
            RawDataDecoder.SetField(collection, "MBX Port Number", Mbx.Port.ToString(), true);
            RawDataDecoder.SetField(collection, "Port Group Number", PortGroupId.ToString(), true);
            RawDataDecoder.SetField(collection, "Route Number", RouteNumber.ToString(), true);
            RawDataDecoder.SetField(collection, "Packet Part Number", PacketPartNumber.ToString(), true);
            // Only the flex layout parses the controlling zone; fixed-layout packets report its
            // default value.
            RawDataDecoder.SetField(collection, "Controlling Zone", CallNumber.ControllingZone.Id.ToString(), true);

            var packets = new List<GenWatch3DataPacket> {gw3DataPacket};
            return packets;
        }

        /// <summary>
        /// Returns null when the fixed-layout parser rejects the block length.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            var apacket = new InterconnectCallInfo { PacketHeader = header };

            // The header's command type decides which wire layout the payload uses.
            return apacket.CommandType.Flex
                      ? (AtiaPacket)CreateInterconnectCallInfoFlex(data, apacket, opcode)
                      : CreateInterconnectCallInfo(data, apacket, opcode);
        }

        private static InterconnectCallInfo CreateInterconnectCallInfo(byte[] data, InterconnectCallInfo apacket, UInt16 opcode)
        {
            // Any block length other than 104 is treated as a layout this parser cannot read, and
            // no packet is produced.
            if (apacket.BlockLength == 104)
            {
                apacket.Opcode = (InterconnectCallInfoOpcode)opcode;
            }
            else
            {
                return null;
            }

            apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);

            apacket.Duration = GetUShort(data, 16);

            apacket.CallType = (InterconnectCallType)GetByte(data, 18);

            // The phone number fills a fixed 17-byte field at offset 19; the alias uses 16 bytes
            // at offset 84.
            apacket.PhoneNumber = GetString(data, 19, 17);

            apacket.CallFeature = (CallFeature)GetByte(data, 36);

            var site = GetSByte(data, 38);
            var channel = GetSByte(data, 39);
            apacket.IntelliRepeater.Site.Id = site;
            apacket.IntelliRepeater.Channel.Position = channel;
            apacket.Mbx.Id = site;
            // The channel byte also packs the MBX location: bit 7 is the module, bits 6-3 are the
            // slot and bits 2-0 are the port. For example, 0x9D gives module 1, slot 3 (0x18 >> 3)
            // and port 5.
            apacket.Mbx.Module = (sbyte)((channel & 0x80) >> 7);
            apacket.Mbx.Slot = (sbyte)((channel & 0x78) >> 3);
            apacket.Mbx.Port = (sbyte)(channel & 0x7);

            apacket.PortGroupId = GetSByte(data, 40);

            apacket.RouteNumber = GetSByte(data, 41);

            apacket.Timestamp = GetDateTime(data, 42);

            apacket.CallNumber.UniversalCallNumber = GetUInt(data, 50);

            apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 84, 16);

            apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 100);

            apacket.PacketPartNumber = GetSByte(data, 102);

            return apacket;
        }

        private static InterconnectCallInfo CreateInterconnectCallInfoFlex(byte[] data, InterconnectCallInfo apacket, UInt16 opcode)
        {
            apacket.Opcode = (InterconnectCallInfoOpcode)opcode;

            const int dataOffset = 4;

            // The sub-block directory starts at byte 20. It holds a count followed by one ushort
            // per sub-block, and each entry is a position shifted by the 4-byte offset before
            // reading. For example, an entry of 30 starts that block at byte 34.
            ushort index = 16 + dataOffset;
            ushort length;
            ushort startIndex;

            // Each read through ref index moves the directory cursor, so the sub-blocks must be
            // visited in order even when their contents are not decoded.
            var subBlocks = GetUShort(ref index, data);
            // Sub-block 1's entry is consumed only to reach the next directory slot; its contents
            // are not decoded.
            if (subBlocks >= 1)
            {
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;
                }
            }
            else
            {
                // A count below the sub-block being parsed ends decoding early and leaves later
                // fields at their defaults, while a zero entry skips only that one block.
                return apacket;
            }

            if (subBlocks >= 2)
            {
                // Block 2: Call Info
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;

                    apacket.Timestamp = GetDateTime(ref length, data);
                    apacket.CallNumber.UniversalCallNumber = GetUInt(ref length, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref length, data);
                    apacket.Duration = GetUInt(ref length, data);
                    apacket.PrimaryRadio.OperatingId.Id = GetInt(ref length, data);
                    apacket.CallType = (InterconnectCallType)GetByte(ref length, data);

                    GetByte(ref length, data);
                }
            }
            else
            {
                return apacket;
            }

            if (subBlocks >= 3)
            {
                // Block 3: Location Info
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;

                    apacket.RouteNumber = GetSByte(ref length, data);

                    GetByte(ref length, data);
                }
            }
            else
            {
                return apacket;
            }

            if (subBlocks >= 4)
            {
                // Block 4: Target Data Information
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;

                    GetUShort(ref length, data);
                    // The phone number is length-prefixed; the ushort before the length is read
                    // over without being kept.
                    var phoneNumLength = GetUShort(ref length, data);
                    apacket.PhoneNumber = GetString(ref length, data, phoneNumLength);
                }
            }
            else
            {
                return apacket;
            }

            if (subBlocks >= 5)
            {
                // Block 5: Target Security ID
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;

                    apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(ref length, data);
                }
            }
            else
            {
                return apacket;
            }

            if (subBlocks >= 6)
            {
                // Block 6: Target Identification
                length = GetUShort(ref index, data);

                if (length > 0)
                {
                    length += dataOffset;
                    startIndex = length;

                    GetUShort(ref length, data);
                    // Only the first target record is decoded.
                    var recordCount = GetUShort(ref length, data);

                    if (recordCount >= 1)
                    {
                        // The record offset is relative to this block's start, not to the
                        // directory base. With the block at byte 60 and a record offset of 8, the
                        // alias length is read at byte 68.
                        var recordLength = GetUShort(ref length, data);

                        if (recordLength > 0)
                        {
                            recordLength += startIndex;

                            var textLength = GetUShort(ref recordLength, data);
                            apacket.PrimaryRadio.OperatingId.Alias = GetString(ref recordLength, data, textLength);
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
