/*
 * Turns ATIA authentication-log packets into an AuthenticationLog object and turns that object
 * back into GenWatch3 decoder fields. CreatePacket is the entry point: it stores the header and
 * then, by the CommandType Flex flag, hands the raw bytes to one of two parsers. The fixed parser
 * reads fields at set byte offsets. The Flex parser walks a table of optional subheaders. Both
 * parsers fill the same fields, which ToGenWatch3DataPacket later writes out as name/value pairs
 * for the five known opcodes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class AuthenticationLog : AtiaPacket
    {
        public AuthenticationLogOpcode Opcode;
        public AuthenticationInitiator AuthenticationInitiator;
        public AuthenticationType AuthenticationType;
        public AuthenticationResultReason ResultReason;
        public Boolean MutualAuthentication;
        public EncryptionKey EncryptionKey;
        /// <summary>
        /// Created up front so that both parsers can assign its unit IDs, alias and location
        /// directly.
        /// </summary>
        public Radio AuthenticatingUnit = new Radio();

        public AuthenticationLog() { }

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Returns a list holding one packet for Success, Failure, Rejected, Timeout or Delayed,
        /// and an empty list for any other opcode value.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {

            List<GenWatch3DataPacket> ret = new List<GenWatch3DataPacket>();
            GenWatch3DataPacket gPacket = NewGenWatch3DataPacket();

            System.Collections.Specialized.NameValueCollection nfields = gPacket.Decoder.Fields;

            RawDataDecoder.SetField(nfields, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(nfields, "ATIA Packet Type", CommandType.ToString(), true);
            // Word count and second word are fixed at "1" and "0" whatever the packet holds.
            RawDataDecoder.SetField(nfields, "Word Count", "1", true);
            RawDataDecoder.SetField(nfields, "Second Word", "0", true);
            RawDataDecoder.SetField(nfields, "Block Opcode", Opcode.ToString(), true);

            switch (this.Opcode)
            {
                case AuthenticationLogOpcode.Success:
                case AuthenticationLogOpcode.Failure:
                case AuthenticationLogOpcode.Rejected:
                case AuthenticationLogOpcode.Timeout:
                case AuthenticationLogOpcode.Delayed:
                    RawDataDecoder.SetField(nfields, "Operating Unit ID", this.AuthenticatingUnit.OperatingId.Id.ToString(), true);
                    RawDataDecoder.SetField(nfields, "Operating Unit Alias", this.AuthenticatingUnit.OperatingId.Alias, true);
                    RawDataDecoder.SetField(nfields, "Fixed Unit ID", this.AuthenticatingUnit.FixedId.Id.ToString(), true);
                    // WACN and system IDs are written as uppercase hex with no prefix, so an ID of
                    // 255 becomes "FF", while the unit, zone and site IDs stay decimal.
                    RawDataDecoder.SetField(nfields, "Fixed WACN ID", this.AuthenticatingUnit.FixedId.Wacn.Id.ToString("X"), true);
                    RawDataDecoder.SetField(nfields, "Fixed System ID", this.AuthenticatingUnit.FixedId.Lacn.Id.ToString("X"), true);
                    RawDataDecoder.SetField(nfields, "Requesters Zone", this.AuthenticatingUnit.Location.Zone.Id.ToString(), true);
                    RawDataDecoder.SetField(nfields, "Requesters Site", this.AuthenticatingUnit.Location.Site.Id.ToString(), true);
                    // The initiator is indexed by the Flex flag, which selects the same slot that
                    // the matching parser filled: false for the fixed layout, true for Flex.
                    RawDataDecoder.SetField(nfields, "Initiator", this.AuthenticationInitiator[CommandType.Flex].ToString(), true);
                    RawDataDecoder.SetField(nfields, "Type", this.AuthenticationType.ToString(), true);
                    RawDataDecoder.SetField(nfields, "Result Reason", this.ResultReason.ToString(), true);
                    RawDataDecoder.SetField(nfields, "Mutual Authentication", this.MutualAuthentication ? "1" : "0", true);
                    RawDataDecoder.SetField(nfields, "Encryption Key", this.EncryptionKey.ToString(), true);
                    ret.Add(gPacket);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// The header is assigned before CommandType is tested. Either parser can return null when
        /// the block length or an offset check fails, so callers must handle null.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            AuthenticationLog apacket = new AuthenticationLog();
            apacket.PacketHeader = header;

            if (apacket.CommandType.Flex)
                return CreateAuthenticationLogFlex(data, apacket, opcode);
            else
                return CreateAuthenticationLog(data, apacket, opcode);
        }

        /// <summary>
        /// Only a block length of 0x5C (92) is accepted; any other length yields null, and no
        /// per-field bounds checks follow.
        /// </summary>
        private static AuthenticationLog CreateAuthenticationLog(byte[] data, AuthenticationLog apacket, ushort opcode)
        {
            if (apacket.BlockLength == 0x5C)
            {
                apacket.Opcode = (AuthenticationLogOpcode)opcode;
            }
            else
            {
                return null;
            }

            // Offsets are absolute within data: operating ID at 12, WACN at 16 (4 bytes), system
            // ID at 20 (2 bytes), fixed ID at 22, and a 16-byte alias at 26.
            apacket.AuthenticatingUnit.OperatingId.Id = GetInt(data, 12);
            apacket.AuthenticatingUnit.FixedId.Wacn.Id = GetUInt(data, 16);
            apacket.AuthenticatingUnit.FixedId.Lacn.Id = GetUShort(data, 20);
            apacket.AuthenticatingUnit.FixedId.Id = GetInt(data, 22);
            apacket.AuthenticatingUnit.OperatingId.Alias = GetString(data, 26, 16);
            // Zone and site are single signed bytes here, while the Flex layout reads them as
            // shorts.
            apacket.AuthenticatingUnit.Location.Zone.Id = GetSByte(data, 42);
            apacket.AuthenticatingUnit.Location.Site.Id = GetSByte(data, 43);
            apacket.AuthenticationInitiator[false] = (AuthenticationInitiator.AuthenticationInitiatorType)GetByte(data, 44);
            apacket.AuthenticationType = (AuthenticationType)GetByte(data, 45);
            apacket.EncryptionKey = (EncryptionKey)GetByte(data, 46);
            // Mutual authentication is true only when the byte is exactly 1; any other value, such
            // as 2, reads as false.
            apacket.MutualAuthentication = GetByte(data, 47) == 1;
            apacket.ResultReason = (AuthenticationResultReason)GetByte(data, 48);
            // The timestamp comes last, at offset 84, beyond the one-byte fields that end at 48.
            apacket.Timestamp = GetDateTime(data, 84);

            return apacket;
        }

        /// <summary>
        /// Subheaders are parsed in order. A count lower than a subheader's position returns the
        /// packet with the fields parsed so far, leaving the rest at their defaults. An offset of
        /// zero skips that subheader and moves on to the next.
        /// </summary>
        private static AuthenticationLog CreateAuthenticationLogFlex(byte[] data, AuthenticationLog apacket, ushort opcode)
        {
            apacket.Opcode = (AuthenticationLogOpcode)opcode;

            // si is the base added to every subheader offset. ni walks the offset table, which
            // starts at byte 20 with the subheader count.
            ushort si = 4;
            ushort ni = (ushort)(16 + si);
            // After the count is read, ni points at 22, and each later GetUShort(ref ni) takes the
            // next 2-byte table entry.
            ushort subheaders = GetUShort(ref ni, data), strlen, subheaderoffset;

            //Subheader 1
            if (subheaders >= 1)
            {
                // Subheader 1's offset is read only to move ni to the next table entry; its
                // contents are not parsed.
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            //Subheader 2
            if (subheaders >= 2)
            {
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    if (!InRange(data, subheaderoffset + si, 1))
                        return null;

                    // Offsets in the table are relative to si, so an entry of 30 refers to byte 34
                    // of data.
                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;

                    apacket.Timestamp = GetDateTime(ref subheaderoffset, data);
                    apacket.ResultReason = (AuthenticationResultReason)(GetByte(ref subheaderoffset, data));
                    // The byte after the result reason is read and discarded.
                    GetByte(ref subheaderoffset, data);
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            //Subheader 3
            if (subheaders >= 3)
            {
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    // The 14 bytes checked match the four reads below: 4 + 4 + 2 + 4.
                    if (!InRange(data, subheaderoffset + si, 14))
                        return null;

                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;

                    apacket.AuthenticatingUnit.OperatingId.Id = GetInt(ref subheaderoffset, data);
                    apacket.AuthenticatingUnit.FixedId.Wacn.Id = GetUInt(ref subheaderoffset, data);
                    apacket.AuthenticatingUnit.FixedId.Lacn.Id = GetUShort(ref subheaderoffset, data);
                    apacket.AuthenticatingUnit.FixedId.Id = GetInt(ref subheaderoffset, data);
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            //Subheader 4
            if (subheaders >= 4)
            {
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    if (!InRange(data, subheaderoffset + si, 1))
                        return null;

                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;

                    apacket.AuthenticatingUnit.Location.Zone.Id = GetShort(ref subheaderoffset, data);
                    apacket.AuthenticatingUnit.Location.Site.Id = GetShort(ref subheaderoffset, data);
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            //Subheader 5
            if (subheaders >= 5)
            {
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    if (!InRange(data, subheaderoffset + si, 1))
                        return null;

                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;

                    apacket.AuthenticationType = (AuthenticationType)GetByte(ref subheaderoffset, data);
                    apacket.EncryptionKey = (EncryptionKey)GetByte(ref subheaderoffset, data);
                    // Flex packets store the initiator in the true slot, which is the one
                    // ToGenWatch3DataPacket reads when Flex is set.
                    apacket.AuthenticationInitiator[true] = (AuthenticationInitiator.AuthenticationInitiatorType)(GetByte(ref subheaderoffset, data));
                    apacket.MutualAuthentication = GetByte(ref subheaderoffset, data) == 1;
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            //Subheader 6
            if (subheaders >= 6)
            {
                subheaderoffset = GetUShort(ref ni, data);
                if (subheaderoffset > 0)
                {
                    if (!InRange(data, subheaderoffset + si, 4))
                        return null;

                    subheaderoffset += si;

                    ushort boffset = subheaderoffset;

                    // The first ushort of subheader 6 is skipped, and the second gives the count
                    // of nested sub-subheaders.
                    GetUShort(ref subheaderoffset, data); ;
                    ushort ssubheaders = GetUShort(ref subheaderoffset, data);

                    //SubSubheader 1
                    if (ssubheaders >= 1)
                    {
                        // Nested offsets are relative to boffset, the absolute start of subheader
                        // 6, not to si.
                        ushort ssubheaderoffset = GetUShort(ref subheaderoffset, data);
                        if (ssubheaderoffset > 0)
                        {
                            if (!InRange(data, ssubheaderoffset + boffset, 2))
                                return null;

                            // For example, if boffset is 34 and the entry is 8, the length prefix
                            // is at 42 and the alias starts at 44.
                            ssubheaderoffset += boffset;

                            strlen = GetUShort(ref ssubheaderoffset, data);
                            // The string length comes from the data, so the range is checked again
                            // before the alias is read.
                            if (!InRange(data, ssubheaderoffset, strlen))
                                return null;
                            apacket.AuthenticatingUnit.OperatingId.Alias = GetString(ref ssubheaderoffset, data, strlen);
                        }
                    }
                }
            }
            else //All subheaders for this packet are optional thus all values after a missing subheader are default
            {
                return apacket;
            }

            return apacket;
        }

        /// <summary>
        /// Returns true only for non-null data, a non-negative offset and length, and a span that
        /// ends at or before the array's end; with a 50-byte array, offset 40 and length 10 passes,
        /// and length 11 fails.
        /// </summary>
        private static bool InRange(byte[] data, int offset, int length)
        {
            return data != null && offset >= 0 && length >= 0 && offset + length <= data.Length;
        }
    }
}
