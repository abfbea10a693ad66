/*
 * Turns ATIA radio command packets into objects and those objects back into named GenWatch3
 * fields. CreatePacket is the entry point: it attaches the header and picks one of two decoders, a
 * fixed-offset reader that only accepts 104-byte blocks or a tag-table reader for Flex packets.
 * Both fill Opcode, the counters and the identifiers held in TargetRadio, TargetGroup and
 * Requester. ToGenWatch3DataPacket later reads those same members and writes them as string
 * fields: first a common set, then fields chosen by Opcode. Members a decoder does not fill keep
 * their initial values, and they are written out all the same.
 */
using System;
using System.Collections.Generic;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// One decoded radio command, which carries the target radio, the target talkgroup and the
    /// requesting radio, plus the command's numbers and its opcode.
    /// </summary>
    public class RadioCommand : AtiaPacket
    {
        /// <summary>
        /// Both decoders set this by casting the raw ushort with no range check. An unnamed value
        /// therefore survives as a number: OpcodeToString then yields digits, and the switch in
        /// ToGenWatch3DataPacket falls to its default case.
        /// </summary>
        public RadioCommandOpcode Opcode;
        public int CommandNumber;
        /// <summary>
        /// The fixed decoder stores the raw signed byte plus one. The Flex decoder stores the short
        /// exactly as read, so the two paths are not offset the same way.
        /// </summary>
        public short StatusMessageNumber;

        // The field called "Status" is sometimes referred to as "Status/Message Number"
        public Radio TargetRadio = new Radio();
        /// <summary>
        /// Only the Flex decoder fills Requester. After the fixed decoder its ID, zone, site and
        /// alias keep the values of a freshly constructed Radio.
        /// </summary>
        public Radio Requester = new Radio();
        public Group TargetGroup = new Group();
        /// <summary>
        /// Only the fixed decoder writes Position, at byte 59. Output reads Position on either
        /// path.
        /// </summary>
        public Channel FailsoftChannel;
        /// <summary>
        /// Only the Flex decoder sets LocalZone.Id, from the miscellaneous block. Output reads it
        /// on either path.
        /// </summary>
        public Zone LocalZone;

        public RadioCommand()
        {
        }

        /// <summary>
        /// Returns the enum member name, or the decimal number when the cast opcode matches no
        /// member.
        /// </summary>
        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Writes every value into the field collection of a single new packet and returns a
        /// one-element list. Common fields are written first. The opcode switch then adds Word
        /// Count, Packet Type and the fields that depend on the opcode.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket packet = NewGenWatch3DataPacket();
            // This is a reference to the packet's own collection. Later writes through
            // packet.Decoder.Fields land in the same place.
            System.Collections.Specialized.NameValueCollection fields = packet.Decoder.Fields;

            RawDataDecoder.SetField(fields, "ATIA Packet Type", CommandType.ToString());
            RawDataDecoder.SetField(fields, "Block Opcode", Opcode.ToString());
            // This is a fixed value and does not come from the decoded data.
            RawDataDecoder.SetField(fields, "Second Word", "0");
            RawDataDecoder.SetField(fields, "Primary ID", TargetRadio.GetIdString());
            // Display ID and the IsForeign flag are written only for a foreign ID. For a local
            // radio, neither key is set here.
            if (TargetRadio.IsForeign)
            {
                RawDataDecoder.SetField(fields, "Primary Display ID", TargetRadio.GetForeignDisplayId());
                RawDataDecoder.SetField(fields, "IsForeign Primary ID", "1");
            }
            RawDataDecoder.SetField(fields, "Primary ID Alias", TargetRadio.OperatingId.Alias);
            RawDataDecoder.SetField(fields, "Primary Security ID", TargetRadio.OperatingId.SecurityId.ToString());
            // The gate admits version 1.100 and later: 1.99 is excluded, while 1.100 and 2.0 are
            // included. It matches the gate the Flex decoder uses before it reads fixed IDs, so
            // these fields are only emitted when they could have been decoded.
            if (this.versionmajor > 1 || (this.versionmajor == 1 && this.versionminor >= 100))
            {
                // WACN and system IDs are formatted as uppercase hex with no prefix, so 255
                // becomes "FF". The unit ID stays decimal.
                RawDataDecoder.SetField(fields, "Target WACN ID", TargetRadio.FixedId.Wacn.Id.ToString("X"));
                RawDataDecoder.SetField(fields, "Target System ID", TargetRadio.FixedId.Lacn.Id.ToString("X"));
                RawDataDecoder.SetField(fields, "Target ID", TargetRadio.FixedId.Id.ToString());
            }
            RawDataDecoder.SetField(fields, "Requester ID", Requester.GetIdString());
            if (Requester.IsForeign)
            {
                // Goes through packet.Decoder.Fields, which is the same collection as fields.
                RawDataDecoder.SetField(packet.Decoder.Fields, "Requester Display ID", Requester.GetForeignDisplayId());
                RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign Requester ID", "1");
            }
            RawDataDecoder.SetField(fields, "Requester ID Alias", Requester.OperatingId.Alias);
            RawDataDecoder.SetField(fields, "Requester Security ID", Requester.OperatingId.SecurityId.ToString());
            // Zone and site come only from the Flex requester block. The fixed decoder never sets
            // them.
            RawDataDecoder.SetField(fields, "Requester Zone", Requester.Location.Zone.Id.ToString());
            RawDataDecoder.SetField(fields, "Requester Site", Requester.Location.Site.Id.ToString());
            if (this.versionmajor > 1 || (this.versionmajor == 1 && this.versionminor >= 100))
            {
                RawDataDecoder.SetField(fields, "Requester WACN ID", Requester.FixedId.Wacn.Id.ToString("X"));
                RawDataDecoder.SetField(fields, "Requester System ID", Requester.FixedId.Lacn.Id.ToString("X"));
                RawDataDecoder.SetField(fields, "Requester Unit ID", Requester.FixedId.Id.ToString());
            }
            // The Secondary fields describe the target talkgroup.
            RawDataDecoder.SetField(fields, "Secondary ID", TargetGroup.OperatingId.Id.ToString());
            RawDataDecoder.SetField(fields, "Secondary ID Alias", TargetGroup.OperatingId.Alias);
            RawDataDecoder.SetField(fields, "Secondary Security ID", TargetGroup.OperatingId.SecurityId.ToString());
            RawDataDecoder.SetField(fields, "Command Number", CommandNumber.ToString());
            RawDataDecoder.SetField(fields, "Status/Message Number", StatusMessageNumber.ToString());
            // Position is written as a number on both paths, though only the fixed decoder reads
            // it from the data.
            RawDataDecoder.SetField(fields, "Failsoft Channel", FailsoftChannel.Position.ToString());
            RawDataDecoder.SetField(fields, "Local Zone", LocalZone.Id.ToString());
            // Each case sets Word Count and Packet Type. Most then repeat the target radio ID as
            // "ID", with the same foreign Display ID handling used for Primary ID.
            switch (Opcode)
            {
                // Extended-function commands take two words. They name the specific function in
                // "Extended Function" and restate the target ID.
                case RadioCommandOpcode.AffiliatedSystemRequest:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Request Central Console Affiliation");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // One-word commands carry no fields beyond Word Count and Packet Type.
                case RadioCommandOpcode.CallAlert:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Call Alert CMD");
                    break;
                case RadioCommandOpcode.ChangeMeAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "ChangeMe Request");
                    // An acknowledgement is marked with an "Ack" value of "1".
                    RawDataDecoder.SetField(fields, "Ack", "1");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.EmergencyAlarmAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Emergency Alarm");
                    RawDataDecoder.SetField(fields, "Emergency", "1");
                    RawDataDecoder.SetField(fields, "Ack", "1");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.EnhancedPrivateCallRing:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "EPC Ring CMD");
                    break;
                case RadioCommandOpcode.DynamicFailsoftAssign:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Dynamic Failsoft Assign");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.Inhibit:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Selective Inhibit");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.LockSelector:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Selector Lock");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // Message acknowledgements copy StatusMessageNumber into "Message". StatusAck
                // below puts the same number under "Status".
                case RadioCommandOpcode.MessageAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Message");
                    RawDataDecoder.SetField(fields, "Message", StatusMessageNumber.ToString());
                    RawDataDecoder.SetField(fields, "Ack", "1");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // This case takes one word but is still labelled Extended Function and sets the ID
                // fields.
                case RadioCommandOpcode.RadioCheck:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Request Radio Affiliation");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // Both regroup cases write the target talkgroup under "Talkgroup" and set the
                // regrouping type to "Radio". The multigroup variant differs only in its
                // "Multigroup" flag.
                case RadioCommandOpcode.RegroupMultigroup:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Dynamic Regrouping");
                    RawDataDecoder.SetField(fields, "Multigroup", "1");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    RawDataDecoder.SetField(fields, "Talkgroup", TargetGroup.OperatingId.Id.ToString());
                    RawDataDecoder.SetField(fields, "Regrouping Type", "Radio");
                    break;
                case RadioCommandOpcode.RegroupTalkgroup:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Dynamic Regrouping");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    RawDataDecoder.SetField(fields, "Talkgroup", TargetGroup.OperatingId.Id.ToString());
                    RawDataDecoder.SetField(fields, "Regrouping Type", "Radio");
                    break;
                case RadioCommandOpcode.RemoteMonitorTalkgroup:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Monitor TGCMD");
                    break;
                case RadioCommandOpcode.RemoteTraceFrequency:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Trace Freq CMD");
                    break;
                case RadioCommandOpcode.RemoteTraceParams:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Trace Parms");
                    break;
                case RadioCommandOpcode.SecureEnhancedPrivateCallRing:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Secure EPC Ring CMD");
                    break;
                case RadioCommandOpcode.StatusAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Status");
                    RawDataDecoder.SetField(fields, "Status", StatusMessageNumber.ToString());
                    RawDataDecoder.SetField(fields, "Ack", "1");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.UnlockSelector:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Selector Unlock");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.CancelDynamicFailsoftAssign:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Cancel Dynamic Failsoft Assign");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.CancelInhibit:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Cancel Selective Inhibit");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                case RadioCommandOpcode.CancelRegroup:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(fields, "Extended Function", "Cancel Dynamic ID");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // Uses its own packet type instead of Extended Function, but writes the same ID
                // fields.
                case RadioCommandOpcode.PermanentDisable:
                    RawDataDecoder.SetField(fields, "Word Count", "2");
                    RawDataDecoder.SetField(fields, "Packet Type", "Permanent Disable");
                    RawDataDecoder.SetField(fields, "ID", TargetRadio.GetIdString());
                    if (TargetRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(fields, "Display ID", TargetRadio.GetForeignDisplayId());
                        RawDataDecoder.SetField(packet.Decoder.Fields, "IsForeign ID", "1");
                    }
                    break;
                // Any opcode not listed above, including cast values with no enum member, is
                // reported as a generic one-word Radio Command.
                default:
                    RawDataDecoder.SetField(fields, "Word Count", "1");
                    RawDataDecoder.SetField(fields, "Packet Type", "Radio Command");
                    break;
            }

            // The list always holds exactly this one packet.
            List<GenWatch3DataPacket> packets = new List<GenWatch3DataPacket>();
            packets.Add(packet);
            return packets;
        }

        /// <summary>
        /// Factory for radio command packets. The result is null when the fixed decoder rejects the
        /// block length, so callers must allow for that.
        /// </summary>
        internal static AtiaPacket CreatePacket(Byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            RadioCommand apacket = new RadioCommand();
            // The header is attached before CommandType.Flex is read. Both decoders also read
            // BlockLength or the version fields from this same instance.
            apacket.PacketHeader = header;
            if(apacket.CommandType.Flex)
                return CreateRadioCommandFlex(data, apacket, opcode);
            else
                return CreateRadioCommand(data, apacket, opcode);
        }
        /// <summary>
        /// Decodes the fixed layout, reading each value at an absolute byte offset in data. Only a
        /// block length of 104 is accepted. Anything else returns null, and the opcode is never
        /// assigned.
        /// </summary>
        private static RadioCommand CreateRadioCommand(Byte[] data, RadioCommand apacket, ushort opcode)
        {
            ushort block_length = (ushort)apacket.BlockLength;
            if (block_length == 104)
                apacket.Opcode = (RadioCommandOpcode)opcode;
            else
                return null;

            // The layout places target ID at 12, group ID at 16, status at 20, command number at
            // 22, failsoft position at 59, the two 16-byte aliases at 60 and 76, security IDs at
            // 92 and 94, and the timestamp at 96.
            apacket.TargetRadio.OperatingId.Id = GetInt(data, 12);
            apacket.TargetGroup.OperatingId.Id = GetInt(data, 16);
            // The value is stored one higher than the raw byte. A raw 0 becomes 1, a raw 4 becomes
            // 5, and a raw -1 becomes 0.
            apacket.StatusMessageNumber = (short)(GetSByte(data, 20) + 1);
            apacket.CommandNumber = GetInt(data, 22);
            apacket.FailsoftChannel.Position = GetSByte(data, 59);
            // The aliases sit back to back: 60 plus 16 gives 76, and 76 plus 16 gives 92, where
            // the security IDs start.
            apacket.TargetRadio.OperatingId.Alias = GetString(data, 60, 16);
            apacket.TargetGroup.OperatingId.Alias = GetString(data, 76, 16);
            apacket.TargetRadio.OperatingId.SecurityId = GetShort(data, 92);
            apacket.TargetGroup.OperatingId.SecurityId = GetShort(data, 94);
            apacket.Timestamp = GetDateTime(data, 96);

            return apacket;
        }
        /// <summary>
        /// Decodes the Flex layout. A count is followed by a table of section offsets, one entry
        /// per section in a fixed order. The ref readers move their cursor past what they read, so
        /// successive calls walk the table and each section in turn. When the count runs out, the
        /// method returns the packet with only the earlier sections filled. This path never returns
        /// null.
        /// </summary>
        private static RadioCommand CreateRadioCommandFlex(Byte[] data, RadioCommand apacket, ushort opcode)
        {
            apacket.Opcode = (RadioCommandOpcode)opcode;

            ushort sdu_len;
            ushort sdu_ptr;

            ushort str_len;
            ushort alias_len;

            // Section offsets in the table count from byte 4 of data, so 4 is added to each one to
            // get an absolute position.
            ushort first_tag_loc = 4;	// relative to start of ATIA Packet Header
            ushort tag_loc = (ushort)(16 + first_tag_loc);
            // The tag count sits at byte 20. Each call on tag_loc after this one reads the next
            // section's table entry.
            ushort tag_count = GetUShort(ref tag_loc, data);

            // Zone page
            if (tag_count >= 1)
            {
                // The zone page's entry is read only to move tag_loc onto the next entry. None of
                // the section's contents are decoded.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    // An offset of 0 means the section is absent. The table entry is still
                    // consumed, so later sections stay aligned.
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                }
            }
            else
                return apacket;

            // Miscellaneous Block Fields
            if (tag_count >= 2)
            {
                // For example, a table offset of 40 puts this section at byte 44. It then holds
                // the timestamp, command number, status/message number and local zone, in that
                // order.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                    apacket.Timestamp = GetDateTime(ref sdu_ptr, data);
                    apacket.CommandNumber = GetInt(ref sdu_ptr, data);
                    // Unlike the fixed layout, no one is added to this value.
                    apacket.StatusMessageNumber = GetShort(ref sdu_ptr, data);
                    apacket.LocalZone.Id = GetShort(ref sdu_ptr, data);
                }
            }
            else
                return apacket;

            // Source/Target block
            if (tag_count >= 3)
            {
                // This section holds the target radio ID and the target group ID, followed by the
                // target's fixed ID when the version allows.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                        apacket.TargetRadio.OperatingId.Id = GetInt(ref sdu_ptr, data);
                        apacket.TargetGroup.OperatingId.Id = GetInt(ref sdu_ptr, data);

                    // Same 1.100 threshold as the output gate. Older packets end this section
                    // after the two operating IDs.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        apacket.TargetRadio.FixedId.Wacn.Id = GetUInt(ref sdu_ptr, data);
                        apacket.TargetRadio.FixedId.Lacn.Id = GetUShort(ref sdu_ptr, data);
                        apacket.TargetRadio.FixedId.Id = GetInt(ref sdu_ptr, data);
                        // Called only after WACN, system and unit ID are filled, so it sees the
                        // complete fixed ID.
                        apacket.TargetRadio.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
                return apacket;

            // Requester block
            if (tag_count >= 4)
            {
                // This section holds the requester ID, zone and site. For version 1.100 and later,
                // the requester's fixed ID follows.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                    apacket.Requester.OperatingId.Id = GetInt(ref sdu_ptr, data);
                    apacket.Requester.Location.Zone.Id = GetShort(ref sdu_ptr, data);
                    apacket.Requester.Location.Site.Id = GetShort(ref sdu_ptr, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        apacket.Requester.FixedId.Wacn.Id = GetUInt(ref sdu_ptr, data);
                        apacket.Requester.FixedId.Lacn.Id = GetUShort(ref sdu_ptr, data);
                        apacket.Requester.FixedId.Id = GetInt(ref sdu_ptr, data);
                        apacket.Requester.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
                return apacket;

            // Security ID's block
            if (tag_count >= 5)
            {
                // The three security IDs come in a fixed order: target radio, target group,
                // requester.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                    apacket.TargetRadio.OperatingId.SecurityId = GetShort(ref sdu_ptr, data);
                    apacket.TargetGroup.OperatingId.SecurityId = GetShort(ref sdu_ptr, data);
                    apacket.Requester.OperatingId.SecurityId = GetShort(ref sdu_ptr, data);
                }
            }
            else
                return apacket;

            // Alias block
            if (tag_count >= 6)
            {
                // This section holds an alias table. Each entry is an offset from the start of
                // this section, pointing at a string that begins with its ushort length.
                sdu_len = GetUShort(ref tag_loc, data);
                if (sdu_len > 0)
                {
                    sdu_len += first_tag_loc;
                    sdu_ptr = sdu_len;
                    // Skipped so the cursor reaches the string count.
                    GetUShort(ref sdu_ptr, data); // always 0x000
                    ushort str_count = GetUShort(ref sdu_ptr, data);
                    if (str_count >= 1)
                    {
                        // For example, with the section at byte 100 and an entry of 10, the length
                        // is read at 110 and the text follows it. An entry of 0 leaves that alias
                        // unchanged.
                        str_len = GetUShort(ref sdu_ptr, data);
                        if (str_len > 0)
                        {
                            // str_len is reused as the cursor into the string. sdu_ptr stays on
                            // the alias table for the next entry.
                            str_len += sdu_len;
                            alias_len = GetUShort(ref str_len, data);
                            apacket.TargetRadio.OperatingId.Alias = GetString(ref str_len, data, alias_len);
                        }
                    }
                    // The second alias, when present, belongs to the target group.
                    if (str_count >= 2)
                    {
                        str_len = GetUShort(ref sdu_ptr, data);
                        if (str_len > 0)
                        {
                            str_len += sdu_len;
                            alias_len = GetUShort(ref str_len, data);
                            apacket.TargetGroup.OperatingId.Alias = GetString(ref str_len, data, alias_len);
                        }
                    }
                    // The third alias, when present, belongs to the requester. Any entries after
                    // the third are ignored.
                    if (str_count >= 3)
                    {
                        str_len = GetUShort(ref sdu_ptr, data);
                        if (str_len > 0)
                        {
                            str_len += sdu_len;
                            alias_len = GetUShort(ref str_len, data);
                            apacket.Requester.OperatingId.Alias = GetString(ref str_len, data, alias_len);
                        }
                    }
                }
            }
            else
                return apacket;

            // Reached when at least six sections were listed. Any further table entries are not
            // read.
            return apacket;
        }
    }
}
