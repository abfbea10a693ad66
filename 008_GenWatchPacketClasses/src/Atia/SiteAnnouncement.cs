/*
 * Decodes a fixed-layout site announcement block into typed fields. It then turns those fields
 * into named, mostly hexadecimal entries of one GenWatch3 data packet. CreatePacket attaches the
 * given header and hands off to CreateSiteAnnouncement. That method checks the block length and
 * reads each value from a fixed byte offset. A block of any other length yields null instead of a
 * packet. ToGenWatch3DataPacket is then used on a decoded instance and returns a one-element list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Text;
using GenWatchTools;
using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// The offsets noted beside the fields match the reads in CreateSiteAnnouncement, so moving a
    /// field means changing both places.
    /// </summary>
    public class SiteAnnouncement : AtiaPacket
    {
        /// <summary>
        /// Set from the opcode argument, not read from the block; a value with no enum member still
        /// casts and prints as its number.
        /// </summary>
        public SiteAnnouncementOpcode Opcode;
        /// <summary>
        /// Created up front so the decoder can assign Id directly; the same holds for Site further
        /// down.
        /// </summary>
        public Zone LocalZone = new Zone(); //20 (byte)
        public Site LocalSite = new Site(); //21 (byte)
        public byte OswNumberOfWords; //22 (byte)
        public byte OswBitmap; //23 (byte)
        public ushort OswStatus1; //24
        public ushort OswWord1; //26
        public ushort OswStatus2; //28
        public ushort OswWord2; //30
        public ushort OswStatus3; //32
        public ushort OswWord3; //34
        /// <summary>
        /// Read at offset 36 and kept apart from the inherited Timestamp, which comes from offset
        /// 12 and is not written out by ToGenWatch3DataPacket.
        /// </summary>
        public DateTime DataTimestamp; //36 (time_t)
        public ushort DataVersion; //44
        public Site Site = new Site(); //46 (byte)
        public byte SiteBitmap; //47
        public string SiteAliasCharacters; //48 array of 7 bytes//
        public byte DiagDeviceType; //56
        public byte DiagDeviceNumber; //57
        public byte DiagCondition; //58
        public byte DiagBitmap; //59
        public Lacn PotentialControlChannelSystemId; //60
        public ushort PotentialControlChannelFrequencyNumber; //62
        public byte PotentialControlChannelBitmap; //64
        public byte PotentialControlChannelFrequencyBand; //65
        public byte PotentialControlChannelSiteStatus; //66
        public byte PotentialControlChannelLinkStatus; //67
        public byte SiteStatusBitmap; //68
        public byte SiteStatusStandardBitmap; //69
        public byte SiteStatusStandardConnectTone; //70
        public byte SiteStatusStandardPhoneTimeout; //71
        public byte SiteStatusStandardGroupTimeout; //72
        public byte SiteStatusSecureBitmap; //73
        public byte SiteStatusSmartZoneBitmap; //74
        public byte SiteStatusSmartZoneNumberBackup; //75

        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            // Builds the single output packet; every value below is stored by field name in its
            // Decoder.Fields collection.
            GenWatch3DataPacket p = NewGenWatch3DataPacket();
            NameValueCollection n = p.Decoder.Fields;

            // Packet Type and ATIA Packet Type carry the same value, and Word Count and Second
            // Word are fixed constants rather than decoded data.
            RawDataDecoder.SetField(n, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(n, "Word Count", "1", true);
            RawDataDecoder.SetField(n, "Second Word", "0", true);
            RawDataDecoder.SetField(n, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(n, "Local Zone", LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(n, "Local Site", LocalSite.Id.ToString(), true);
            RawDataDecoder.SetField(n, "OSW Number of Words", OswNumberOfWords.ToString(), true);
            // Bitmaps, status words and most single-byte fields use fixed-width uppercase hex, so
            // a byte of 10 becomes 0A and a ushort of 10 becomes 000A, while counts, versions and
            // IDs stay decimal.
            RawDataDecoder.SetField(n, "OSW Bitmap", OswBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "OSW Status 1", OswStatus1.ToString("X4"), true);
            RawDataDecoder.SetField(n, "OSW Word 1", OswWord1.ToString("X4"), true);
            RawDataDecoder.SetField(n, "OSW Status 2", OswStatus2.ToString("X4"), true);
            RawDataDecoder.SetField(n, "OSW Word 2", OswWord2.ToString("X4"), true);
            RawDataDecoder.SetField(n, "OSW Status 3", OswStatus3.ToString("X4"), true);
            RawDataDecoder.SetField(n, "OSW Word 3", OswWord3.ToString("X4"), true);
            // ToOADate gives an OLE Automation date: a day count with the time of day as the
            // fraction, so six in the evening adds .75 to the day number.
            RawDataDecoder.SetField(n, "Data Timestamp", DataTimestamp.ToOADate().ToString(), true);
            RawDataDecoder.SetField(n, "Data Version", DataVersion.ToString(), true);
            // Taken from the Site field read at offset 46, not from LocalSite read at 21.
            RawDataDecoder.SetField(n, "Data Site ID", this.Site.Id.ToString(), true);
            RawDataDecoder.SetField(n, "Site Bitmap", SiteBitmap.ToString("X2"), true);
            // The alias goes out as decoded, with no hex formatting.
            RawDataDecoder.SetField(n, "Site Alias Characters", SiteAliasCharacters, true);
            RawDataDecoder.SetField(n, "Diagnostic Device Type", DiagDeviceType.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Diagnostic Device Number", DiagDeviceNumber.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Diagnostic Device Condition", DiagCondition.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Diagnostic Bitmap", DiagBitmap.ToString("X2"), true);
            // Plain X has no padding, so an Id of 165 prints as A5, unlike the fixed-width fields
            // around it.
            RawDataDecoder.SetField(n, "Potential Control Channel System ID", PotentialControlChannelSystemId.Id.ToString("X"), true);
            RawDataDecoder.SetField(n, "Potential Control Channel Frequency Number", PotentialControlChannelFrequencyNumber.ToString("X4"), true);
            RawDataDecoder.SetField(n, "Potential Control Channel Channel Bitmap", PotentialControlChannelBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Potential Control Channel Frequency Band", PotentialControlChannelFrequencyBand.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Potential Control Channel Site Status", PotentialControlChannelSiteStatus.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Potential Control Channel Link Status", PotentialControlChannelLinkStatus.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Bitmap", SiteStatusBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Standard Bitmap", SiteStatusStandardBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Standard Connect Tone", SiteStatusStandardConnectTone.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Phone Timeout", SiteStatusStandardPhoneTimeout.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Group Timeout", SiteStatusStandardGroupTimeout.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status Secure Bitmap", SiteStatusSecureBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status SmartZone Bitmpap", SiteStatusSmartZoneBitmap.ToString("X2"), true);
            RawDataDecoder.SetField(n, "Site Status SmartZone Number Backup", SiteStatusSmartZoneNumberBackup.ToString("X2"), true);

            // The return type is a list, but this method always puts exactly one packet in it.
            List<GenWatch3DataPacket> l = new List<GenWatch3DataPacket>();
            l.Add(p);
            return l;
        }

        /// <summary>
        /// Creates the instance, attaches the header and decodes; the result is null when the
        /// length check fails, so callers must test for it.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SiteAnnouncement AtiaPacket = new SiteAnnouncement();
            AtiaPacket.PacketHeader = header;
            return CreateSiteAnnouncement(data, AtiaPacket, opcode);
        }

        // Packet Decode Methods

        private static SiteAnnouncement CreateSiteAnnouncement(byte[] data, SiteAnnouncement apacket, ushort opcode)
        {
            ///////////////////////////////
            // Packet Length Verification
            ///////////////////////////////

            if (apacket.BlockLength == 0x74 /* 116 bytes */)
            {
                apacket.Opcode = (SiteAnnouncementOpcode)opcode;
            }
            else
            {
                // Returning here means no offset below is read unless BlockLength is exactly 116,
                // whether the block is shorter or longer.
                return null;
            }

            // Offsets are absolute positions in data; the timestamp at 12 precedes the body fields
            // that start at 20.
            apacket.Timestamp = GetDateTime(data, 12);
            apacket.LocalZone.Id = GetSByte(data, 20);
            apacket.LocalSite.Id = GetSByte(data, 21);
            apacket.OswNumberOfWords = GetByte(data, 22);
            apacket.OswBitmap = GetByte(data, 23);
            // Each OSW status and word is two bytes, so the three status-then-word pairs fill
            // offsets 24 through 35.
            apacket.OswStatus1 = GetUShort(data, 24);
            apacket.OswWord1 = GetUShort(data, 26);
            apacket.OswStatus2 = GetUShort(data, 28);
            apacket.OswWord2 = GetUShort(data, 30);
            apacket.OswStatus3 = GetUShort(data, 32);
            apacket.OswWord3 = GetUShort(data, 34);
            // Eight bytes from 36 to 43, since the next field starts at 44.
            apacket.DataTimestamp = GetDateTime(data, 36);
            apacket.DataVersion = GetUShort(data, 44);
            apacket.Site.Id = GetSByte(data, 46);
            apacket.SiteBitmap = GetByte(data, 47);
            // The alias takes 7 bytes, 48 through 54; the next read starts at 56.
            apacket.SiteAliasCharacters = GetString(data, 48, 7);
            apacket.DiagDeviceType = GetByte(data, 56);
            apacket.DiagDeviceNumber = GetByte(data, 57);
            apacket.DiagCondition = GetByte(data, 58);
            apacket.DiagBitmap = GetByte(data, 59);
            // System ID and frequency number take two bytes each (60–61 and 62–63); from 64 up to
            // 75 every field is one byte.
            apacket.PotentialControlChannelSystemId.Id = GetUShort(data, 60);
            apacket.PotentialControlChannelFrequencyNumber = GetUShort(data, 62);
            apacket.PotentialControlChannelBitmap = GetByte(data, 64);
            apacket.PotentialControlChannelFrequencyBand = GetByte(data, 65);
            apacket.PotentialControlChannelSiteStatus = GetByte(data, 66);
            apacket.PotentialControlChannelLinkStatus = GetByte(data, 67);
            apacket.SiteStatusBitmap = GetByte(data, 68);
            apacket.SiteStatusStandardBitmap = GetByte(data, 69);
            apacket.SiteStatusStandardConnectTone = GetByte(data, 70);
            apacket.SiteStatusStandardPhoneTimeout = GetByte(data, 71);
            apacket.SiteStatusStandardGroupTimeout = GetByte(data, 72);
            apacket.SiteStatusSecureBitmap = GetByte(data, 73);
            apacket.SiteStatusSmartZoneBitmap = GetByte(data, 74);
            apacket.SiteStatusSmartZoneNumberBackup = GetByte(data, 75);

            return apacket;
        }
    }
}
