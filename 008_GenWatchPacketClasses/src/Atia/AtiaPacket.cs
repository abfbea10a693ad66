/*
 * Decodes raw ATIA byte buffers into typed packet objects and turns those into GenWatch3DataPacket
 * records. CreatePacket reads the fixed header and checks the buffer length against the header's
 * length field. It then reads the version and sequence, whose placement depends on the Flex flag,
 * and hands the buffer, header and opcode to the subclass factory chosen by command type. Those
 * factories parse their bodies with the static readers below, which take big-endian fields either
 * at absolute offsets or through a ref cursor. Out-of-range reads and invalid values surface as
 * exceptions that CreatePacket turns into a null result, and NewGenWatch3DataPacket needs
 * ConnectionSettings assigned before any conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Net;

using GenWatchTools;

using Genesis.Helper_Classes;

using System.Collections.Specialized;

namespace GenWatchPacketClasses.Atia
{
	/// <summary>
	/// Summary description for AtiaPacket.
	/// </summary>
	///   

	public class AtiaPacket
	{   
#region ATIA Data Fields
        //Classic packets: the first field of the body follows the 12-byte header.
        internal const ushort PacketHeaderBaseLength = 12;
        /// <summary>
        /// Raw buffer the packet was decoded from; CreatePacket attaches it only when asked to,
        /// otherwise it stays null.
        /// </summary>
        public byte[] Data;
        /// <summary>
        /// The base factory never sets this, so it keeps DateTime's default unless a subclass
        /// parser fills it; NewGenWatch3DataPacket converts it to an OLE Automation date.
        /// </summary>
        public DateTime Timestamp;
        /// <summary>
        /// Must be assigned by the caller before NewGenWatch3DataPacket runs, since that method
        /// reads its members without a null check.
        /// </summary>
        public AtiaConnectionSettings ConnectionSettings;
        /// <summary>
        /// Every header-backed property below reads and writes through this object, so replacing
        /// it, as the subclass factories do, changes all of them at once.
        /// </summary>
        public AtiaPacketHeader PacketHeader = new AtiaPacketHeader();

        public uint PacketLength
        {
            get { return this.PacketHeader.PacketLength; }
            set { this.PacketHeader.PacketLength = value; }
        }
        public int BlockLength
        {
            get { return this.PacketHeader.BlockLength; }
            set { this.PacketHeader.BlockLength = value; }
        }
        public AtiaHardware Source
        {
            get { return this.PacketHeader.Source; }
            set { this.PacketHeader.Source = value; }
        }
        public AtiaHardware Destination
        {
            get { return this.PacketHeader.Destination; }
            set { this.PacketHeader.Destination = value; }
        }
        public AtiaPacketCommand CommandType
        {
            get { return this.PacketHeader.CommandType; }
            set { this.PacketHeader.CommandType = value; }
        }
        public string OpcodeString
        {
            // Delegates to the virtual OpcodeToString, which returns an empty string unless a
            // subclass overrides it.
            get { return this.OpcodeToString(); }
        }
        public uint Sequence
        {
            get { return this.PacketHeader.Sequence; }
            set { this.PacketHeader.Sequence = value; }
        }

        public ushort versionmajor
        {
            get { return this.PacketHeader.versionmajor; }
            set { this.PacketHeader.versionmajor = value; }
        }
        public ushort versionminor
        {
            get { return this.PacketHeader.versionminor; }
            set { this.PacketHeader.versionminor = value; }
        }
        public AtiaVersion Version
        {
            // Built fresh on each read from the two header fields; for classic packets both are
            // zero.
            get { return new AtiaVersion() { major = this.versionmajor, minor = this.versionminor }; }
        }
#endregion ATIA Data Fields

		public AtiaPacket()
		{
		}

        /// <summary>
        /// Returns null for buffers of 12 bytes or fewer, for a length mismatch, for a header that
        /// is too short, when the subclass parser returns null, and when it throws
        /// IndexOutOfRangeException or ArgumentException; data must be non-null.
        /// </summary>
        public static AtiaPacket CreatePacket(byte[] data, bool storeRawDataWithPacket)
        {
            //At a bare minimum, we have to get the size and type
            //which requires at least 12 bytes
            //Anything less and we know it is a bad packet.

            if (data.Length <= 12) return null;

            // Header layout, all multi-byte fields big-endian: length at 0-3, source at 4,
            // destination at 5, block length at 6-7, command type at 8-9 and opcode at 10-11.
            AtiaPacketHeader h = new AtiaPacketHeader();
            h.PacketLength = GetUInt(data, 0);
            h.Source = (AtiaHardware)GetByte(data, 4);
            h.Destination = (AtiaHardware)GetByte(data, 5);
            h.BlockLength = GetUShort(data, 6);
            h.CommandType.Value = (AtiaPacketCommand.AtiaPacketCommandType)GetUShort(data, 8);
            h.Opcode = GetUShort(data, 10);
            // The opcode is passed on to the subclass factory, which casts it to its own opcode
            // enum.
            ushort index = h.Opcode;

            // The length field excludes its own four bytes, so a 24-byte buffer must carry 20
            // there; any other value rejects the packet.
            if (data.Length != h.PacketLength + 4)
                return null;
               
            //Because these can span multiple packets,
            //it is likely that we can't do much error checking
            //Additionally, if we read the header opcode, we should know what to expect
            //in the rest of the data.

            if (h.CommandType.Flex)
            {
                //If we are out of bounds of the array, then this is a bad packet

                if (data.Length <= 20) return null;
                
                // Flex packets carry the version at 12-15 and the sequence at 16-19, which is why
                // the check above demands at least 21 bytes.
                h.versionmajor = GetUShort(data, 12);
                h.versionminor = GetUShort(data, 14);
                h.Sequence = GetUInt(data, 16);
            }
            else
            {
                //If we are out of bounds of the array, then this is a bad packet

                if (data.Length <= 16) return null;

                h.versionmajor = 0;
                h.versionminor = 0;
                // Classic packets keep the sequence in the trailing four bytes: after the length
                // check, offset PacketLength is exactly data.Length - 4.
                h.Sequence = GetUInt(data, (ushort)h.PacketLength);
            }

            AtiaPacket packet = null;

            try
            {
                // Each case hands body parsing to the matching subclass, which may return null to
                // reject the body.
                switch(h.CommandType.Value)
                {
                    case(AtiaPacketCommand.AtiaPacketCommandType.RadioCommand):
                        packet = RadioCommand.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.CommandStatus:
                        packet = CommandStatus.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.CommandControl):
                        packet = CommandControl.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.DatabaseRequest):
                        packet = DatabaseRequest.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.DatabaseResponse):
                        packet = DatabaseResponse.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.CallActivityUpdate):
                        packet = CallActivityUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.EndOfCall):
                        packet = EndOfCall.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.RadioStatusTraffic):
                        packet = RadioStatusTraffic.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.SystemActivityUpdate):
                        packet = SystemActivityUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.SystemActivityRequest):
                        packet = SystemActivityRequest.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.DfbChannelUpdate):
                        packet = DfbChannelUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.ControllingZoneUpdate):
                        packet = ControllingZoneUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.ResourceRemovedUpdate):
                        packet = ResourceRemovedUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.MobilityUpdate):
                        packet = MobilityUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.RIPUpdate):
                        packet = RipUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.SiteAnnouncement):
                        packet = SiteAnnouncement.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.AccessMethodTypeUpdate):
                        packet = AccessMethodTypeUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.InterconnectCallInfo):
                        packet = InterconnectCallInfo.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.LinkStatusUpdate):
                        packet = LinkStatusUpdate.CreatePacket(data, h, index); break;
                    case(AtiaPacketCommand.AtiaPacketCommandType.SecureKeyAck):
                        packet = SecureKeyAck.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.AuthenticationLog:
                        packet = AuthenticationLog.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.SubscriberTaggingActivity:
                        packet = SubscriberTaggingActivity.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.DynamicConfigUpdate:
                        packet = DynamicConfigUpdate.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.SiteMonitorUpdate:
                        packet = SiteMonitorUpdate.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.HomeZoneUpdate:
                        packet = HomeZoneUpdate.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.IntersystemSessionUpdate:
                        packet = IntersystemSessionUpdate.CreatePacket(data, h, index); break;
                    case AtiaPacketCommand.AtiaPacketCommandType.SiteDataLoadUpdate:
                        packet = SiteDataLoadUpdate.CreatePacket(data, h, index); break;
                    default:
                        // Unknown command types are not rejected; they yield a bare AtiaPacket
                        // whose command type is overwritten with NoCommandType, so the header
                        // stays available to callers.
                        packet = new AtiaPacket();
                        h.CommandType.Value = AtiaPacketCommand.AtiaPacketCommandType.NoCommandType;
                        packet.PacketHeader = h;
                        break;
                }
            }
            catch (IndexOutOfRangeException)
            {
                //An offset or count that points outside the data means a bad packet.
                return null;
            }
            catch (ArgumentException)
            {
                //A field that runs past the end of the data or holds an invalid value means a bad packet.
                return null;
            }

            // Covers a subclass factory that rejected the body by returning null.
            if (packet == null)
                return null;

            // The array itself is referenced, not copied, so later changes to the caller's buffer
            // show through packet.Data.
            if (storeRawDataWithPacket)
                packet.Data = data;

            return packet;
        }

        #region Data Type Conversions

        #region Primitive Types

        /// <summary>
        /// An index past the array end makes the indexer throw IndexOutOfRangeException, which
        /// CreatePacket catches as a bad packet.
        /// </summary>
        internal static byte GetByte(byte[] data, ushort index)
        {
            return data[index];
        }

        /// <summary>
        /// Cursor variants advance the ref index by the field width first and then read at the old
        /// position, so the cursor has already moved if the read throws.
        /// </summary>
        internal static byte GetByte(ref ushort index, byte[] data)
        {
            index++;
            return GetByte(data, (ushort)(index - 1));
        }

        internal static sbyte GetSByte(byte[] data, ushort index)
        {
            return (sbyte)data[index];
        }

        internal static sbyte GetSByte(ref ushort index, byte[] data)
        {
            index++;
            return GetSByte(data, (ushort)(index - 1));
        }

        /// <summary>
        /// BitConverter reads in host order and NetworkToHostOrder swaps on little-endian hosts, so
        /// the bytes are taken big-endian: 0x01 0x02 gives 258. A field running past the end makes
        /// BitConverter throw an ArgumentException, which CreatePacket catches.
        /// </summary>
        internal static ushort GetUShort(byte[] data, ushort index)
        {
            ushort value = BitConverter.ToUInt16(data, index);
            value = (ushort)System.Net.IPAddress.NetworkToHostOrder((short)value);
            return value;
        }

        internal static ushort GetUShort(ref ushort index, byte[] data)
        {            
            // Index arithmetic is done in int and cast back to ushort, so cursor offsets wrap at
            // 65536.
            index = (ushort) (index+2);
            return GetUShort(data, (ushort)(index - 2));
        }

        internal static short GetShort(byte[] data, ushort index)
        {
            short value = BitConverter.ToInt16(data, index);
            value = System.Net.IPAddress.NetworkToHostOrder(value);
            return value;
        }

        internal static short GetShort(ref ushort index, byte[] data)
        {
            index += 2;
            return GetShort(data, (ushort)(index - 2));
        }

        internal static uint GetUInt(byte[] data, ushort index)
        {
            uint value = BitConverter.ToUInt32(data, index);
            // Unsigned values go through the signed NetworkToHostOrder overload; the casts keep
            // the bit pattern, so bytes 0xFF 0xFF 0xFF 0xFE yield 4294967294.
            value = (uint)System.Net.IPAddress.NetworkToHostOrder((int)value);
            return value;
        }

        internal static uint GetUInt(ref ushort index, byte[] data)
        {
            index += 4;
            return GetUInt(data, (ushort)(index - 4));
        }

        internal static int GetInt(byte[] data, ushort index)
        {
            int value = BitConverter.ToInt32(data, index);
            value = System.Net.IPAddress.NetworkToHostOrder(value);
            return value;
        }

        internal static int GetInt(ref ushort index, byte[] data)
        {
            index += 4;
            return GetInt(data, (ushort)(index - 4));
        }

        /// <summary>
        /// Unlike the other integer readers this one is little-endian: bytes 0x01 0x02 0x03 give
        /// 0x030201.
        /// </summary>
        internal static uint GetUInt24(byte[] data, ushort index)
        {
            uint b1 = GetByte(data, index); 
            uint b2 = GetByte(data, (ushort)(index + 1)); 
            uint b3 = GetByte(data, (ushort)(index + 2));
            uint value = b1;
            value |= b2 << 8;
            value |= b3 << 16;

            return value;
        }

        internal static uint GetUInt24(ref ushort index, byte[] data)
        {
            index += 3;
            return GetUInt24(data, (ushort)(index - 3));
        }

        /// <summary>
        /// No byte swap happens here: the four bytes reach IPAddress in buffer order, without the
        /// network-to-host conversion the integer readers apply.
        /// </summary>
        internal static System.Net.IPAddress GetIPAddress(byte[] data, ushort index)
        {
            uint address = BitConverter.ToUInt32(data, index);
            System.Net.IPAddress ip = new System.Net.IPAddress((long)address);

            return ip;
        }

        internal static System.Net.IPAddress GetIPAddress(ref ushort index, byte[] data)
        {
            index += 4;
            return GetIPAddress(data, (ushort)(index - 4));
        }

        /// <summary>
        /// The timestamp takes eight bytes: a big-endian year in two bytes, then month, day, hour,
        /// minute, second and tenths of a second, so tenths 5 become 500 ms. Years under 2000 get
        /// 2000 added. Out-of-range parts make the DateTime constructor throw
        /// ArgumentOutOfRangeException, which CreatePacket treats as a bad packet.
        /// </summary>
        internal static DateTime GetDateTime(byte[] data, ushort index)
        {
            int year = (data[index + 0] << 8) | (data[index + 1]);
            int month = data[index + 2];
            int day = data[index + 3];
            int hour = data[index + 4];
            int min = data[index + 5];
            int sec = data[index + 6];
            int tsec = data[index + 7];

            if (year < 2000)
                year += 2000;

            return new DateTime(year, month, day, hour, min, sec, tsec * 100);
        }

        internal static DateTime GetDateTime(ref ushort index, byte[] data)
        {
            index += 8;
            return GetDateTime(data, (ushort)(index - 8));
        }

        /// <summary>
        /// Each byte becomes the char with the same code, so no text encoding is applied; the
        /// result is trimmed of whitespace, then of NULs, then passed through
        /// ValidationHelper.GetExtAlphaNumeric.
        /// </summary>
        internal static string GetString(byte[] data, ushort index, ushort len)
        {
            StringBuilder rstr = new StringBuilder(string.Empty);
            int i = 0;

            for (i = 0; i < len; i++)
                rstr.Append(((char)data[index + i]).ToString());

            string tstr = rstr.ToString().Trim();

            //Now, make sure that unprintable chars weren't inserted into the string.

            tstr = tstr.Trim(new char[] { '\0' });
            tstr = ValidationHelper.GetExtAlphaNumeric(true, tstr);

            return tstr;
        }

        /// <summary>
        /// Strings are padded to an even length, so the cursor moves by len rounded up: len 5
        /// advances it by 6 while only 5 bytes are read.
        /// </summary>
        internal static string GetString(ref ushort index, byte[] data, ushort len)
        {
            ushort extra = 0;
            if (len % 2 != 0)
                extra = 1;

            index += (ushort)(len + extra);
            return GetString(data, (ushort)(index - (len + extra)), len);
        }

        #endregion Primitive Types

        #region List/Array Conversions

        /// <summary>
        /// Reads len site/channel pairs. Classic pairs are two signed bytes, two bytes apart; flex
        /// pairs are two big-endian shorts, four bytes apart, so flex entry 1 has its site at
        /// index+4 and its channel at index+6.
        /// </summary>
        internal static void FillSiteChannelsFromPairs(SiteChannelList sclist, byte[] data, ushort index, ushort len, bool flex)
        {
            ushort increment = 1;
            if (flex)
                increment = 2;

            for (int i = 0; i < len; i++)
            {
                ushort siteindex = (ushort)(index + (i * 2 * increment));
                ushort chanindex = (ushort)(siteindex + increment);
                SiteChannel SC;

                SC = new SiteChannel();
                if (flex)
                {
                    SC.Site.Id = GetShort(data, siteindex);
                    SC.Channel.Position = GetShort(data, chanindex);
                }
                else
                {
                    SC.Site.Id = GetSByte(data, siteindex);
                    SC.Channel.Position = GetSByte(data, chanindex);
                }
                sclist.Add(SC);
            }
        }

        /// <summary>
        /// Advances the cursor by the same stride the reader used: 2 bytes per pair for classic, 4
        /// for flex.
        /// </summary>
        internal static void FillSiteChannelsFromPairs(ref ushort index, SiteChannelList sclist, byte[] data, ushort len, bool flex)
        {
            FillSiteChannelsFromPairs(sclist, data, index, len, flex);

            if (flex)
                index += (ushort)(len * 2 * 2);
            else
                index += (ushort)(len * 2);
        }

        /// <summary>
        /// Byte i holds the channel for site i+1, or site i+65 when extended; a value of -1 (0xFF)
        /// means no channel, so that site is left out and the list can gain fewer than len entries.
        /// </summary>
        internal static void FillSiteChannelsFromSingles(SiteChannelList sclist, byte[] data, ushort index, ushort len, bool extended)
        {
            for (short i = 0; i < len; i++)
            {
                sbyte sbchannel = -1;

                sbchannel = AtiaPacket.GetSByte(data, (ushort)(index + i));

                if (sbchannel != -1)
                {
                    SiteChannel SC = new SiteChannel();

                    SC.Channel.Position = sbchannel;
                    SC.Site.Id = (short)(i+1);
                    if (extended)
                        SC.Site.Id += 64;

                    sclist.Add(SC);
                }
            }
        }

        /// <summary>
        /// Each call count is a whole byte plus a tenths byte, so bytes 3 and 7 give 3.7; in flex
        /// mode each entry is four bytes: a big-endian short site, then the two count bytes.
        /// </summary>
        internal static void FillSiteCallCountsFromPairs(SiteCallCountList sclist, byte[] data, ushort index, ushort len, bool flex)
        {
            ushort increment = 1;
            if (flex)
                increment = 2;

            for (int i = 0; i < len * 2 * increment; i += 2 * increment)
            {
                ushort siteindex = (ushort)(index + i);
                ushort calindex = (ushort)(siteindex + increment);
                SiteCallCount SCC = new SiteCallCount();

                if (flex)
                    SCC.Site.Id = GetShort(data, siteindex);
                else
                    SCC.Site.Id = GetSByte(data, siteindex);

                float temp = (float)GetByte(data, calindex);
                float temp2 = (float)GetByte(data, (ushort)(calindex + 1));
                SCC.CallCount = temp + (temp2 / 10);
                sclist.Add(SCC);
            }
        }

        /// <summary>
        /// Moves the cursor by the same per-entry stride the loop uses: 2 bytes for classic, 4 for
        /// flex.
        /// </summary>
        internal static void FillSiteCallCountsFromPairs(ref ushort index, SiteCallCountList sclist, byte[] data, ushort len, bool flex)
        {
            FillSiteCallCountsFromPairs(sclist, data, index, len, flex);
            if (flex)
                index += (ushort)(len * 2 * 2);
            else
                index += (ushort)(len * 2);
        }

        internal static void GetSiteBitmap(List<Site> sites, byte[] data, ushort index, ushort len, ushort startingindex)
        {
            GetSiteBitmap(sites, data, index, len, startingindex, false);
        }

        /// <summary>
        /// Bits are read most-significant first. The raw number i*8 + j + startingindex is mirrored
        /// to len*8 + 1 minus that value, so with len 1 and startingindex 1, bit 0x80 becomes site
        /// 8 and bit 0x01 becomes site 1. Console bitmaps add 1000 to each id.
        /// </summary>
        internal static void GetSiteBitmap(List<Site> sites, byte[] data, ushort index, ushort len, ushort startingindex, bool console)
        {
            for (short i = 0; i < len; i++)
            {
                byte mask = 0x80;
                byte bitmapbyte = AtiaPacket.GetByte(data, (ushort)(index + i));

                for (int j = 0; j < 8; j++)
                {
                    if ((bitmapbyte & mask) > 0)
                    {
                        Site S = new Site();
                        S.Id = (short)(((i * 8) + j) + startingindex);
                        S.Id = (short)((len * 8) + 1 - S.Id);

                        if (console)
                            S.Id += 1000;

                        // Ids come out in falling order, so inserting at the front leaves the new
                        // sites ascending, ahead of any entries the list already held.
                        sites.Insert(0, S); //this is done because the Y-Site bitmap is returned as "high bits"
                    }

                    mask >>= 1;
                }
            }
        }


        internal static void GetSiteBitmap(ref ushort index, List<Site> alist, byte[] data, ushort len, ushort startingindex)
        {
            GetSiteBitmap(alist, data, index, len, startingindex);
            // A bitmap of len bytes moves the cursor by len.
            index += len;
        }

        internal static void GetSiteBitmap(ref ushort index, List<Site> alist, byte[] data, ushort len, ushort startingindex, bool console)
        {
            GetSiteBitmap(alist, data, index, len, startingindex, console);
            index += len;
        }

        /// <summary>
        /// Uses the same bit order and mirroring as GetSiteBitmap, but appends, so zones come out
        /// in descending order.
        /// </summary>
        internal static void GetZoneBitmap(List<Zone> zones, byte[] data, ushort index, ushort len, ushort startingindex)
        {
            for (short i = 0; i < len; i++)
            {
                byte mask = 0x80;
                byte bitmapbyte = AtiaPacket.GetByte(data, (ushort)(index + i));

                for (int j = 0; j < 8; j++)
                {
                    if ((bitmapbyte & mask) > 0)
                    {
                        Zone Z = new Zone();
                        Z.Id = (short)(((i * 8) + j) + startingindex);
                        Z.Id = (short)((len * 8) + 1 - Z.Id);
                        zones.Add(Z);
                    }

                    mask >>= 1;
                }
            }
        }

        internal static void GetZoneBitmap(ref ushort index, List<Zone> alist, byte[] data, ushort len, ushort startingindex)
        {
            GetZoneBitmap(alist, data, index, len, startingindex);
            index += len;
        }

        /// <summary>
        /// Channel positions use the same mirroring and, being appended, come out highest first.
        /// </summary>
        internal static void GetChannelBitmap(List<Channel> channels, byte[] data, ushort index, ushort len, ushort startingindex)
        {
            for (short i = 0; i < len; i++)
            {
                byte mask = 0x80;
                byte bitmapbyte = AtiaPacket.GetByte(data, (ushort)(index + i));

                for (int j = 0; j < 8; j++)
                {
                    if ((bitmapbyte & mask) > 0)
                    {
                        Channel C = new Channel();
                        C.Position = (short)(((i * 8) + j) + startingindex);
                        C.Position = (short)((len * 8) + 1 - C.Position);
                        channels.Add(C);
                    }

                    mask >>= 1;
                }
            }
        }

        internal static void GetChannelBitmap(ref ushort index, List<Channel> alist, byte[] data, ushort len, ushort startingindex)
        {
            GetChannelBitmap(alist, data, index, len, startingindex);
            index += len;
        }

        /// <summary>
        /// Group ids are computed as int without the short cast; otherwise bit order and mirroring
        /// match the other bitmap readers.
        /// </summary>
        internal static void GetUserGroupBitmap(UserGroupList groups, byte[] data, ushort index, ushort len, ushort startingindex)
        {
            for (ushort i = 0; i < len; i++)
            {
                byte mask = 0x80;
                byte bitmapbyte = AtiaPacket.GetByte(data, (ushort)(index + i));

                for (int j = 0; j < 8; j++)
                {
                    if ((bitmapbyte & mask) > 0)
                    {
                        UserGroup G = new UserGroup();
                        G.Id = ((i * 8) + j) + startingindex;
                        G.Id = (len * 8) + 1 - G.Id;
                        groups.Add(G);
                    }

                    mask >>= 1;
                }
            }
        }

        internal static void GetUserGroupBitmap(ref ushort index, UserGroupList alist, byte[] data, ushort len, ushort startingindex)
        {
            GetUserGroupBitmap(alist, data, index, len, startingindex);
            index += len;
        }

        /// <summary>
        /// Each entry is six bytes: a big-endian int talkgroup id at +0, a type byte at +4 and an
        /// access-method byte at +5. The type is stored in TalkgroupType indexed by the given
        /// version.
        /// </summary>
        internal static void FillTalkgroupAccessInfos(TalkgroupAccessTypeInfoList tatilist, byte[] data, ushort index, ushort len, AtiaVersion version)
        {
            /* Talkgroup:          int32
             * TalkgroupType:      uint8
             * AccessMethodType:   uint8
             */

            ushort skipbytes = 4 + 1 + 1;

            for (int i = 0; i < len; i++)
            {
                ushort ltgindex = (ushort)(index + (i * skipbytes));
                ushort tgtindex = (ushort)(ltgindex + 4);
                ushort amtindex = (ushort)(tgtindex + 1);

                TalkgroupAccessTypeInfo TATI;

                TATI = new TalkgroupAccessTypeInfo();
                TATI.OperatingId.Id = AtiaPacket.GetInt(data, ltgindex);
                TATI.TalkgroupType[version] = (GroupType.TalkgroupType)AtiaPacket.GetByte(data, tgtindex);
                TATI.AccessMethodType = (AccessMethodType)AtiaPacket.GetByte(data, amtindex);
                tatilist.Add(TATI);
            }
        }

        internal static void FillTalkgroupAccessInfos(ref ushort index, TalkgroupAccessTypeInfoList tatilist, byte[] data, ushort len, AtiaVersion version)
        {
            FillTalkgroupAccessInfos(tatilist, data, index, len, version);
            // Moves the cursor by six bytes per entry, matching the reader's stride.
            index += (ushort)(len * (4 + 1 + 1));
        }

        /// <summary>
        /// Adds slot bits to existing entries rather than creating new ones. Element i takes the
        /// byte at index+i and is written back, so sclist must already hold at least len entries
        /// from an earlier site/channel read.
        /// </summary>
        internal static void FillSlotBitmapList(ref ushort index, SiteChannelList sclist, byte[] data, ushort len)
        {
            for (int i = 0; i < len; i++)
            {
                SiteChannel SC = sclist[i];
                SC.Slots = (SlotBitmap)AtiaPacket.GetByte(data, (ushort)(index + i));
                sclist[i] = SC;
            }

            index += len;
        }

        /// <summary>
        /// Entries are four bytes, two big-endian ushorts; the cursor moves by len*4 afterwards.
        /// </summary>
        internal static void FillStationControlCommandList(ref ushort index, StationControlCommandList scclist, byte[] data, ushort len)
        {
            /*Command:       uint16
             * Argument:      uint16
             */

            ushort skipbytes = 2 + 2;

            for (int i = 0; i < len; i++)
            {
                ushort scindex = (ushort)((i * skipbytes) + index);
                ushort aindex = (ushort)(scindex + 2);

                StationControlCommand SCC = new StationControlCommand();
                SCC.Command = AtiaPacket.GetUShort(data, scindex);
                SCC.Argument = AtiaPacket.GetUShort(data, aindex);
                scclist.Add(SCC);
            }

            index += (ushort)(len * skipbytes);
        }

        /// <summary>
        /// Entries are read at a stride of skipbytes (8): a WACN uint at +0, a LACN ushort at +4
        /// and a zone short at +6. The cursor then moves by len*8.
        /// </summary>
        internal static void FillForeignRfssList(ref ushort index, ForeignRfssList frlist, byte[] data, ushort len)
        {
            /*  WACN:                 uint32
             *  LACN:                 uint16
                ZoneId:               int16
             */

            ushort skipbytes = 2 + 2 + 2 + 1 + 1;

            for (int i = 0; i < len; i++)
            {
                ushort windex = (ushort)((i * skipbytes) + index);
                ushort lindex = (ushort)(windex + 4);
                ushort xindex = (ushort)(lindex + 2);

                ForeignRfss FR = new ForeignRfss();
                FR.Wacn.Id = AtiaPacket.GetUInt(data, windex);
                FR.Lacn.Id = AtiaPacket.GetUShort(data, lindex);
                FR.Zone.Id = AtiaPacket.GetShort(data, xindex);
                frlist.Add(FR);
            }

            index += (ushort)(len * skipbytes);
        }

        /// <summary>
        /// Entries are two bytes: a bandwidth utilization byte, then a channel utilization byte.
        /// </summary>
        internal static void FillDAGUtilizationList(ref ushort index, DAGUtilizationList dlist, byte[] data, ushort len)
        {
            ushort skipbytes = 1 + 1;

            for (int i = 0; i < len; i++)
            {
                ushort bindex = (ushort)((i * skipbytes) + index);
                ushort cindex = (ushort)(bindex + 1);

                DAGUtilization DAGUL = new DAGUtilization();
                DAGUL.Bandwidth.UtilizationValue = GetByte(data, bindex);
                DAGUL.Channel.UtilizationValue = GetByte(data, cindex);
                dlist.Add(DAGUL);
            }

            index += (ushort)(len * skipbytes);
        }

        #endregion List/Array Conversions

        #endregion Data Type Conversions

        /// <summary>
        /// Base form, used for packets without their own override such as the NoCommandType
        /// fallback: one record whose only decoded field is the packet type.
        /// </summary>
        public virtual List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket gwpacket = NewGenWatch3DataPacket();
            RawDataDecoder.SetField(gwpacket.Decoder.Fields, "Packet Type", this.CommandType.ToString(), true);
            List<GenWatch3DataPacket> gwlist = new List<GenWatch3DataPacket>();
            gwlist.Add(gwpacket);
            return gwlist;
        }
        
        /// <summary>
        /// Subclasses that carry an opcode override this; the empty default is what OpcodeString
        /// returns otherwise.
        /// </summary>
        public virtual string OpcodeToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Builds the common record that each ToGenWatch3DataPacket starts from. It sets fixed
        /// namespace, source and type strings, takes the sequence and timestamp from this packet,
        /// and writes system identity from ConnectionSettings into the decoder's Settings
        /// collection. Subclasses then add their own values to the Fields collection.
        /// </summary>
        public GenWatch3DataPacket NewGenWatch3DataPacket()
        {
            GenWatch3DataPacket gwp = new GenWatch3DataPacket();
            NameValueCollection write_nvc = gwp.Decoder.Settings;

            gwp.Increment();
            gwp.Core = false;
            gwp.Message = "No Message";
            gwp.Namespace = "GW_ATIA";
            gwp.PacketType = "OSW";
            gwp.Sequence = this.Sequence;
            gwp.Source = "GW_ATIA";
            // The timestamp is passed on as an OLE Automation date, a double day count.
            gwp.TimeStamp = this.Timestamp.ToOADate();
            gwp.Version = "1.0.0.0";
            gwp.WacnID = this.ConnectionSettings.WacnID;
            gwp.SystemID = this.ConnectionSettings.SystemID;

            RawDataDecoder.SetField(write_nvc, "Zone ID", ConnectionSettings.ZoneID.ToString(), true);
            // System ID is written in hexadecimal, Zone ID in decimal.
            RawDataDecoder.SetField(write_nvc, "System ID", ConnectionSettings.SystemID.ToString("X"), true);
            RawDataDecoder.SetField(write_nvc, "Wacn ID", ConnectionSettings.WacnID, true);
            RawDataDecoder.SetField(write_nvc, "Band", ConnectionSettings.band, true);

            gwp.SystemType = 4;
            RawDataDecoder.SetField(write_nvc, "System Type", "SmartZone", true);

            gwp.Decoder.SetPacketDateTime(this.Timestamp.ToOADate());

            return gwp;
        }
	}
}
