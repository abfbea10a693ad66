/*
 * Decodes an ATIA database response into a DatabaseResponse holding the primary radio, its
 * affiliated group, the local zone and a reject reason, then flattens those values into named
 * fields of one GenWatch3 data packet. The packet arrives either as a fixed block or as a flex
 * packet whose elements are found through an offset table. CreatePacket assigns the header and
 * then tests CommandType.Flex to pick the parser. Affiliation type and protocol are stored under
 * different keys by the two parsers: false for the fixed layout and true for the flex layout.
 * ToGenWatch3DataPacket reads the key matching CommandType.Flex, so it must be called on the same
 * packet the parser filled.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GenWatchTools;
using static GenWatchPacketClasses.Atia.Affiliation;

namespace GenWatchPacketClasses.Atia
{
    public class DatabaseResponse : AtiaPacket
    {
        public DatabaseResponseOpcode Opcode;
        public Zone LocalZone;
        public Radio PrimaryRadio = new Radio();
        /// <summary>
        /// RejectReason is set only from the sixth flex element; fixed-format packets and flex
        /// packets with fewer elements leave it at its default value.
        /// </summary>
        public RejectReason RejectReason;

        public DatabaseResponse()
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
            // Word Count and Second Word are written as the constants 1 and 0 for every database
            // response, whatever the parsed packet held.
            RawDataDecoder.SetField(f, "Word Count", "1", true);
            RawDataDecoder.SetField(f, "Second Word", "0", true);

            RawDataDecoder.SetField(f, "Block Opcode", this.Opcode.ToString(), true);

            RawDataDecoder.SetField(f, "Primary Device Type", this.PrimaryRadio.Device.ToString(), true);
            // The lookup key must be CommandType.Flex: the fixed parser fills the false slot and
            // the flex parser fills the true slot.
            RawDataDecoder.SetField(f, "Primary Affiliation Type", this.PrimaryRadio.AffiliationType[this.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(f, "Primary Protocol Type", this.PrimaryRadio.Protocol[this.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(f, "Primary Zone", this.PrimaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Primary Site", this.PrimaryRadio.Location.Site.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Primary ID", this.PrimaryRadio.GetIdString(), true);
            // Display ID and the foreign flag are added only for foreign radios; for other radios
            // these two fields are not written at all.
            if (this.PrimaryRadio.IsForeign == true)
            {
                RawDataDecoder.SetField(pac.Decoder.Fields, "Primary Display ID", this.PrimaryRadio.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(pac.Decoder.Fields, "IsForeign Primary ID", "1", true);
            }
            RawDataDecoder.SetField(f, "Primary Alias", this.PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(f, "Primary Security ID", this.PrimaryRadio.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(f, "Primary Group", this.PrimaryRadio.AffiliatedGroup.GetIdString(), true);
            RawDataDecoder.SetField(f, "Primary Group Alias", this.PrimaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            RawDataDecoder.SetField(f, "Primary Group Security ID", this.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);

            // Fixed IDs are emitted only for flex packets at version 1.100 or later (major above
            // 1, or major 1 with minor at least 100). WACN and system IDs are written in uppercase
            // hex, so a WACN of 48879 becomes "BEEF", while the unit and group IDs stay decimal.
            if (this.CommandType.Flex == true && (this.versionmajor > 1 || (this.versionmajor == 1 && this.versionminor >= 100)))
            {
                RawDataDecoder.SetField(f, "Primary Fixed WACN ID", this.PrimaryRadio.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(f, "Primary Fixed System ID", this.PrimaryRadio.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(f, "Primary Fixed Unit ID", this.PrimaryRadio.FixedId.Id.ToString(), true);                

                RawDataDecoder.SetField(f, "Primary Group Fixed WACN ID", this.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(f, "Primary Group Fixed System ID", this.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(f, "Primary Group Fixed ID", this.PrimaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            RawDataDecoder.SetField(f, "Local Zone", LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(f, "Reject Reason", this.RejectReason.ToString(), true);

            List<GenWatch3DataPacket> rl = new List<GenWatch3DataPacket>();
            rl.Add(pac);

            return rl;
        }
        /// <summary>
        /// Parses an ATIA Database Response from a ATIA packet and returns the ATIA Database Response packet.
        /// </summary>
        /// <param name="data">The byte array containing the ATIA packet data.</param>
        /// <param name="header">The ATIA packet header.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The Atia Database Response packet as an object or null if the packet is invalid.</returns>
        internal static new AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            DatabaseResponse apacket = new DatabaseResponse();
            apacket.PacketHeader = header;
            // Flex packets go to the offset-table parser; every other packet is parsed at fixed
            // offsets and may come back null.
            if (apacket.CommandType.Flex == true)
            {
                return DatabaseResponse.CreateDatabaseResponseFlex(data, apacket, opcode);
            }
            else
            {
                return DatabaseResponse.CreateDatabaseResponse(data, apacket, opcode);
            }
        }
        private static DatabaseResponse CreateDatabaseResponse(byte[] data, DatabaseResponse apacket, UInt16 opcode)
        {
            // A fixed-format database response must have a block length of exactly 108; any other
            // length returns null before anything else is read.
            if (apacket.BlockLength == 108)
            {
                apacket.Opcode = (DatabaseResponseOpcode)opcode;
            }
            else
            {
                return null;
            }
            // Offsets are relative to PacketHeaderBaseLength: ID at +0, affiliation type at +4,
            // group ID at +6, zone and site at +10 and +11, protocol at +12, local zone at +13,
            // timestamp at +14. Byte +5 is not read.
            apacket.PrimaryRadio.OperatingId.Id = GetInt(data, PacketHeaderBaseLength);
            // The false key marks this as the fixed-format affiliation type, the slot
            // ToGenWatch3DataPacket reads when CommandType.Flex is false; the protocol below uses
            // the same key.
            apacket.PrimaryRadio.AffiliationType[false] = (AffiliationType)GetByte(data, (ushort)(PacketHeaderBaseLength + 4));
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, (ushort)(PacketHeaderBaseLength + 6));
            apacket.PrimaryRadio.Location.Zone.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 10));
            apacket.PrimaryRadio.Location.Site.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 11));
            apacket.PrimaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, (ushort)(PacketHeaderBaseLength + 12));
            apacket.LocalZone.Id = GetSByte(data, (ushort)(PacketHeaderBaseLength + 13));
            apacket.Timestamp = GetDateTime(data, (ushort)(PacketHeaderBaseLength + 14));
            // Each alias is a fixed 16-byte string, at +60 and +76, and the two security IDs
            // follow as shorts at +92 and +94. The bytes after the timestamp up to +60 are not
            // read.
            apacket.PrimaryRadio.OperatingId.Alias = GetString(data, (ushort)(PacketHeaderBaseLength + 60), 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, (ushort)(PacketHeaderBaseLength + 76), 16);

            apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, (ushort)(PacketHeaderBaseLength + 92));
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, (ushort)(PacketHeaderBaseLength + 94));

            return apacket;
        }

        /// <summary>
        /// Sequentially Parses all data in an ATIA packet based on the ATIA packet type (ATIA, F-ATIA, M-ATIA)
        /// </summary>
        /// <param name="data">The raw data being broken down.</param>
        /// <param name="apacket">The ATIA packet being constructed from the raw data.</param>
        /// <param name="opcode">The ATIA opcode.</param>
        /// <returns>The ATIA Database Response packet.</returns>
        private static DatabaseResponse CreateDatabaseResponseFlex(byte[] data, DatabaseResponse apacket, UInt16 opcode)
        {
            apacket.Opcode = (DatabaseResponseOpcode)opcode;
            //Initialize Servicing Variables for Parsing Packets
            UInt16 pointer;
            UInt16 header_length = 4;
            // The element count sits at byte 20 (16 + header_length) and is followed by one 2-byte
            // offset per element. Each offset is relative to the end of the 4-byte header, and an
            // offset of 0 leaves that element unread.
            UInt16 count = (UInt16)(16 + header_length);
            UInt16 element_count;
            UInt16 element_pointer;
            // var_length is the number of elements present. Before each element the parser
            // compares it with that element's index, and if too few elements are present it
            // returns the packet with only the fields read so far.
            UInt16 var_length = GetUShort(ref count, data);
            if (var_length >= 1)
            {
                // The first element's offset is read only to move count on to the second table
                // entry; nothing is parsed from that element.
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
                // element_count holds this entry's offset; adding header_length turns it into an
                // index into data, so an entry of 40 gives index 44.
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // The timestamp and then the local zone are read back to back, each ref read
                    // moving element_pointer past the value it read.
                    apacket.Timestamp = GetDateTime(ref element_pointer, data);
                    apacket.LocalZone.Id = GetShort(ref element_pointer, data);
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
                    // The radio element is read strictly in this order: ID, protocol, affiliation
                    // type, group ID, zone, site, device type. The true keys store protocol and
                    // affiliation type as the flex-format values that ToGenWatch3DataPacket reads
                    // for flex packets.
                    apacket.PrimaryRadio.OperatingId.Id = GetInt(ref element_pointer, data);
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)GetByte(ref element_pointer, data);
                    apacket.PrimaryRadio.AffiliationType[true] = (AffiliationType)GetByte(ref element_pointer, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(ref element_pointer, data);
                    apacket.PrimaryRadio.Location.Zone.Id = GetShort(ref element_pointer, data);
                    apacket.PrimaryRadio.Location.Site.Id = GetShort(ref element_pointer, data);
                    apacket.PrimaryRadio.Device = (DeviceType)GetByte(ref element_pointer, data);
                    // This byte is read and discarded so that the fixed IDs start at the right
                    // position; removing it would shift every later field by one byte.
                    GetByte(ref element_pointer, data);

                    // Fixed IDs are read only when major is at least 1 and minor is at least 100,
                    // as in version 1.100.
                    if ((apacket.versionmajor >= 1))
                    {
                        if (apacket.versionminor >= 100)
                        {
                            apacket.PrimaryRadio.FixedId.Wacn.Id = GetUInt(ref element_pointer, data);
                            apacket.PrimaryRadio.FixedId.Lacn.Id = GetUShort(ref element_pointer, data);
                            apacket.PrimaryRadio.FixedId.Id = GetInt(ref element_pointer, data);
                            // SetIsIdFromForeignSystem is called only after the radio's WACN,
                            // system and unit fixed IDs are all set; the group repeats the same
                            // order below.
                            apacket.PrimaryRadio.SetIsIdFromForeignSystem();
                            apacket.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id = GetUInt(ref element_pointer, data);
                            apacket.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id = GetUShort(ref element_pointer, data);
                            apacket.PrimaryRadio.AffiliatedGroup.FixedId.Id = GetInt(ref element_pointer, data);
                            apacket.PrimaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 4)
            {
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // The fourth element holds the radio's security ID followed by its group's
                    // security ID.
                    apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(ref element_pointer, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(ref element_pointer, data);

                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 5)
            {
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // element_start keeps the element's base index, because the string offsets
                    // below are relative to it while element_pointer keeps advancing.
                    UInt16 element_start = element_pointer;
                    // The fifth element begins with a word count, read here to step past it, and
                    // then the number of string offsets that follow.
                    UInt16 word_count = GetUShort(ref element_pointer, data);
                    UInt16 element_count2 = GetUShort(ref element_pointer, data);
                    if (element_count2 >= 1)
                    {
                        pointer = GetUShort(ref element_pointer, data);
                        if (pointer > 0)
                        {
                            // Each string offset is relative to element_start. With element_start
                            // 60 and an offset of 8, the 2-byte length is read at index 68 and the
                            // text of that length follows it.
                            pointer += element_start;
                            UInt16 size = GetUShort(ref pointer, data);
                            apacket.PrimaryRadio.OperatingId.Alias = GetString(ref pointer, data, size);                        
                        }
                    }
                    // A second string offset, present when element_count2 is at least 2, gives the
                    // group alias in the same length-then-text form.
                    if (element_count2 >= 2)
                    {
                        pointer = GetUShort(ref element_pointer, data);
                        if (pointer > 0)
                        {
                            pointer += element_start;
                            UInt16 size = GetUShort(ref pointer, data);
                            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(ref pointer, data, size);                        
                        }
                    }  
                }
            }
            else
            {
                return apacket;
            }

            if (var_length >= 6)
            {
                element_count = GetUShort(ref count, data);
                if (element_count > 0)
                {
                    element_pointer = (UInt16)(element_count + header_length);
                    // The sixth element is a single 2-byte value cast to RejectReason.
                    apacket.RejectReason = (RejectReason)GetUShort(ref element_pointer, data);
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
