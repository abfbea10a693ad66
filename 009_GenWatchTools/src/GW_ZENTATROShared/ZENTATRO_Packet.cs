/*
 * Decodes one raw monitoring packet into typed fields. The bytes are stored in the Data base list,
 * the first byte selects the version-0 or version-1 layout, and a switch on packet type then reads
 * addresses, call identifiers, priority, reason, channel and media-session fields at fixed
 * offsets. Control-channel messages are copied into a 12-byte block and handed to a P25
 * SignallingPacket for further decoding. Offsets past the end of the array read as zero through
 * ByteAt and Getbytes, so a short packet yields zeroed fields rather than an exception. Key joins
 * the source key with the call identifier key so that messages of one call group together.
 */
namespace GenWatchTools.GW_ZENTATROShared
{
    using System;
    using System.Text;
    using GenWatchTools.GW_ZENTATROShared;

    using GenWatchTools.P25;

    public class ZENTATRO_Packet : GenWatchTools.GW_ZENTATROShared.Data
    {
        public const string MediaSessionDelimiter = ";";
        public Byte [] Bytes;

        public int version;
        public int MessageLength;
        public int NumberOfMediaSessions;

        public int ManufacturerID;

        public PacketTypes PacketType;

        public MessageSource Source;
        public MessageDate Date;

        public ChannelTypes ChannelType;

        public ChannelTypesV2 ChannelTypeV2;

        public CallIdentifier CallIdentifier;

        public FullGroupAddress GroupAddress;
        public FullGroupAddress AnnouncementGroupAddress;
        public FullUnitAddress UnitAddress;

        public FullUnitAddress SourceAddress;
        public FullUnitAddress TargetAddress;

        public FullConsoleAddress ConsoleAddress;
        
        public bool ReportedGroupIsAnAnnouncementGroup;
        public int Priority;
        public bool Emergency;
        public bool Console;

        public ReasonCodes Reason;
        public ReasonCodesV2 ReasonV2;

        public int ChannelReference;

        public MessageTypes MessageType;

        /// <summary>
        /// Holds semicolon-separated decimal IDs, filled only by ISSI_GROUPCALL packets; it stays
        /// null otherwise.
        /// </summary>
        public string MediaSessionIDs;

        public SignallingPacket signallingPacket;

        /// <summary>
        /// The version byte is one less than the name: 0 selects the version-0 decoder and reports
        /// Version1, and 1 reports Version2.
        /// </summary>
        public bool Version1 { get { return (this.version == 0); } }
        public bool Version2 { get { return (this.version == 1); } }
        
        /// <summary>
        /// Requires both Source and CallIdentifier to be set. OSP, ISP and SG registration packets,
        /// and packets with an unknown version, leave CallIdentifier null.
        /// </summary>
        public string Key { get { return (Source.Key + CallIdentifier.Key); } }
        /// <summary>
        /// Reports the version-0 Reason and ChannelType fields, not ReasonV2 or ChannelTypeV2. It
        /// leaves a label without a value when that object is null.
        /// </summary>
        public string DebugString
        {
            get
            {
                StringBuilder work = new StringBuilder();

                work.Append("PacketType: " + PacketType + ", ");
                work.Append("Reason: ");
                work.Append(Reason.ToString() + ", ");

                work.Append("CallIdentifier: ");
                if (CallIdentifier != null)
                {
                    work.Append(CallIdentifier.Key + ", ");
                }

                work.Append("UnitAddress: ");
                if (UnitAddress != null)
                {
                    work.Append(UnitAddress.Address.ToString() + ", ");
                }

                work.Append("TargetAddress: ");
                if (TargetAddress != null)
                {
                    work.Append(TargetAddress.Address.ToString() + ", ");
                }

                work.Append("Date: ");
                if (Date != null)
                {
                    work.Append(Date.Timestamp.ToString() + ", ");
                }

                work.Append("Channel Type: ");
                work.Append(ChannelType.ToString() + ", ");

                work.Append("Channel Reference: ");
                work.Append(ChannelReference.ToString());

                return work.ToString();
            }
        }

        /// <summary>
        /// Reads Source.Site after decoding, so for a version-1 packet with a nonzero SiteType it
        /// returns 0.
        /// </summary>
        public int Site { get { return Source.Site; } }

        public ZENTATRO_Packet()
	    {
	    }
	
	    public ZENTATRO_Packet(byte [] bytes)
	    {
			// The bytes must be in the base list before decoding, because every Getbytes call
			// below slices that list rather than the array argument.
			foreach(byte abyte in bytes)
        	{
            	this.Add(abyte);
        	}
			
			version = ByteAt(bytes, 0);

            // A version other than 0 or 1 leaves every field at its default, including a null
            // Source.
            if (version == 0)
            {
                DecodeV1(bytes);
            }
            else if (version == 1)
            {
                DecodeV2(bytes);
            }
        }

        /// <summary>
        /// Version-0 layout: byte 1 is the packet type, bytes 2–8 the source and bytes 9–17 the
        /// date, with type-specific fields from byte 18.
        /// </summary>
        private void DecodeV1(byte[] bytes)
        {
            this.PacketType = (PacketTypes)ByteAt(bytes, 1);

            Source = new MessageSource(this.Getbytes(2, 7));

            Date = new MessageDate(this.Getbytes(9,9));

            switch (PacketType)
            {
                case PacketTypes.OSP_MESSAGE:
                    ChannelType = (ChannelTypes)ByteAt(bytes, 18);
                    ChannelReference = (int)ByteAt(bytes, 19);

                    MessageType = (MessageTypes)ByteAt(bytes, 20);

                    // The 12 bytes after the message type form one data block for a single-block
                    // SignallingPacket. That packet takes the parsed message date as its
                    // timestamp, so Date must be built first.
                    byte[] OSPbytes = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        OSPbytes[i] = ByteAt(bytes, i + 21);
                    }

                    this.signallingPacket = new GenWatchTools.P25.SignallingPacket(P25.DataUnitType.Single_Block_Packet, this.Date.Timestamp);
                    this.signallingPacket.DataUnit.Add(new P25.DataBlock(OSPbytes));
                    this.signallingPacket.Decode();

                    break;
                case PacketTypes.ISP_MESSAGE:
                    ChannelType = (ChannelTypes)ByteAt(bytes, 18);
                    ChannelReference = (int)ByteAt(bytes, 19);

                    MessageType = (MessageTypes)ByteAt(bytes, 20);

                    byte[] ISPbytes = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        ISPbytes[i] = ByteAt(bytes, i + 21);
                    }

                    this.signallingPacket = new GenWatchTools.P25.SignallingPacket(P25.DataUnitType.Single_Block_Packet, this.Date.Timestamp);
                    this.signallingPacket.DataUnit.Add(new P25.DataBlock(ISPbytes));
                    // Inbound messages go through DecodeISP instead of Decode, and the signalling
                    // packet passes that call on to its data unit.
                    this.signallingPacket.DecodeISP();
                    break;
				case PacketTypes.GROUPPTTREQUEST:
					// The call identifier block is 14 bytes, but the GROUP form reads only the
					// first 9. Its Key is therefore the 16-bit counter from bytes 25–26.
					CallIdentifier = new CallIdentifier(Getbytes(18, 14),CallIdentifier_Type.GROUP);
					GroupAddress = new FullGroupAddress(Getbytes(32,6));
                    SourceAddress = new FullUnitAddress(Getbytes(38, 7));

                    DecodeCallPriority(ByteAt(bytes, 45));
                    DecodeReasonCode(ByteAt(bytes, 46));
                    DecodeChannelReference(ByteAt(bytes, 47));
					break;
				case PacketTypes.GROUPPTTINFORMATIONUPDATE:
					CallIdentifier = new CallIdentifier(Getbytes(18, 14), CallIdentifier_Type.GROUP);
					GroupAddress = new FullGroupAddress(Getbytes(32, 6));
					SourceAddress = new FullUnitAddress(Getbytes(38, 7));

                    DecodeCallPriority(ByteAt(bytes, 45));
                    DecodeReasonCode(ByteAt(bytes, 46));
                    DecodeChannelReference(ByteAt(bytes, 47));

                    break;
                case PacketTypes.U2UOUTGOING:
                    CallIdentifier = new CallIdentifier(Getbytes(18, 14), CallIdentifier_Type.PRIVATE);
                    SourceAddress = new FullUnitAddress(Getbytes(32, 7));
                    TargetAddress = new FullUnitAddress(Getbytes(39, 7));

                    // Outgoing private calls carry both a source (32–38) and a target (39–45),
                    // which pushes priority, reason and channel to bytes 46–48.
                    DecodeCallPriority(ByteAt(bytes, 46));
                    DecodeReasonCode(ByteAt(bytes, 47));
                    DecodeChannelReference(ByteAt(bytes, 48));
					break;
				// Incoming calls carry only the target at 32–38, so SourceAddress stays null and
				// priority, reason and channel move up to bytes 39–41.
				case PacketTypes.U2UINCOMING:
					CallIdentifier = new CallIdentifier(Getbytes(18, 14), CallIdentifier_Type.PRIVATE);
					TargetAddress = new FullUnitAddress(Getbytes(32, 7));

                    DecodeCallPriority(ByteAt(bytes, 39));
                    DecodeReasonCode(ByteAt(bytes, 40));
                    DecodeChannelReference(ByteAt(bytes, 41));
					break;
				// Information updates have no priority byte; reason and channel reference follow
				// the unit address at bytes 39 and 40.
				case PacketTypes.U2UINFORMATIONUPDATE:
					CallIdentifier = new CallIdentifier(Getbytes(18, 14), CallIdentifier_Type.PRIVATE);
					UnitAddress = new FullUnitAddress(Getbytes(32,7));
                    
                    DecodeReasonCode(ByteAt(bytes, 39));
                    DecodeChannelReference(ByteAt(bytes, 40));
                    break;
            }
        }

        /// <summary>
        /// Version-1 layout: byte 1 is the message length, byte 2 the packet type and byte 3 the
        /// manufacturer, followed by the source at bytes 4–10 and the date at bytes 11–19.
        /// Type-specific fields start at byte 20.
        /// </summary>
        private void DecodeV2(byte[] bytes)
        {
            this.MessageLength = (int)ByteAt(bytes, 1);
            this.PacketType = (PacketTypes)ByteAt(bytes, 2);

            this.ManufacturerID = (int)ByteAt(bytes, 3);

            Source = new MessageSource(this.Getbytes(4, 7));

            Date = new MessageDate(this.Getbytes(11, 9));
            // Only version-1 dates are converted to local time; version-0 dates keep the value as
            // parsed.
            Date.ToLocal();

            switch (PacketType)
            {
                case PacketTypes.OSP_MESSAGE:
                    DecodeChannelTypeV2(ByteAt(bytes, 20));
                    DecodeChannelReference(ByteAt(bytes, 21));
                    DecodeMessageType(ByteAt(bytes, 22));

                    byte[] OSPbytes = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        OSPbytes[i] = ByteAt(bytes, i + 23);
                    }
                    
                    // This is the same 12-byte block as in version 0, but two bytes later (23–34)
                    // because of the length and manufacturer bytes.
                    this.signallingPacket = new GenWatchTools.P25.SignallingPacket(P25.DataUnitType.Single_Block_Packet, this.Date.Timestamp);
                    this.signallingPacket.DataUnit.Add(new P25.DataBlock(OSPbytes));
                    this.signallingPacket.Decode();

                    break;
                case PacketTypes.ISP_MESSAGE:
                    
  					DecodeChannelTypeV2(ByteAt(bytes, 20));
                    DecodeChannelReference(ByteAt(bytes, 21));
                    DecodeMessageType(ByteAt(bytes, 22));

                    byte[] ISPbytes = new byte[12];
                    for (int i = 0; i < 12; i++)
                    {
                        ISPbytes[i] = ByteAt(bytes, i + 23);
                    }

                    this.signallingPacket = new GenWatchTools.P25.SignallingPacket(P25.DataUnitType.Single_Block_Packet, this.Date.Timestamp);
                    this.signallingPacket.DataUnit.Add(new P25.DataBlock(ISPbytes));
                    this.signallingPacket.DecodeISP();

                    break;
				case PacketTypes.GROUPPTTREQUEST:
                    // Unlike version 0, no call identifier block is read. The key is built from
                    // the source site and the group, so site 7 with WACN 74565, System 1656 and
                    // group 100 gives "7-745651656100".
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
					SourceAddress = new FullUnitAddress(Getbytes(26,7));
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, GroupAddress);

                    DecodeCallPriority(ByteAt(bytes, 33));
                    DecodeReasonCodeV2(ByteAt(bytes, 34));
                    DecodeChannelTypeV2(ByteAt(bytes, 35));
                    DecodeChannelReference(ByteAt(bytes, 36));
					break;
				case PacketTypes.GROUPPTTINFORMATIONUPDATE:
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
                    SourceAddress = new FullUnitAddress(Getbytes(26, 7));
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, GroupAddress);

                    DecodeCallPriority(ByteAt(bytes, 33));
                    DecodeReasonCodeV2(ByteAt(bytes, 34));
                    DecodeChannelTypeV2(ByteAt(bytes, 35));
                    DecodeChannelReference(ByteAt(bytes, 36));
                                        
                    break;
                case PacketTypes.U2UOUTGOING:
                    SourceAddress = new FullUnitAddress(Getbytes(20, 7));
                    TargetAddress = new FullUnitAddress(Getbytes(27, 7));
                    // Every version-1 unit-to-unit type builds its key from site, source and
                    // target. Packets of these three types with equal site, source and target
                    // therefore get the same key.
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, SourceAddress, TargetAddress);

                    DecodeCallPriority(ByteAt(bytes, 34));
                    DecodeReasonCodeV2(ByteAt(bytes, 35));
                    DecodeChannelTypeV2(ByteAt(bytes, 36));
                    DecodeChannelReference(ByteAt(bytes, 37));

					break;
				case PacketTypes.U2UINCOMING:
                    SourceAddress = new FullUnitAddress(Getbytes(20, 7));
					TargetAddress = new FullUnitAddress(Getbytes(27, 7));
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, SourceAddress, TargetAddress);

                    DecodeCallPriority(ByteAt(bytes, 34));
                    DecodeReasonCodeV2(ByteAt(bytes, 35));
                    DecodeChannelTypeV2(ByteAt(bytes, 36));
                    DecodeChannelReference(ByteAt(bytes, 37));

					break;
				case PacketTypes.U2UINFORMATIONUPDATE:
                    SourceAddress = new FullUnitAddress(Getbytes(20, 7));
                    TargetAddress = new FullUnitAddress(Getbytes(27, 7));
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, SourceAddress, TargetAddress);

                    DecodeCallPriority(ByteAt(bytes, 34));
                    DecodeReasonCodeV2(ByteAt(bytes, 35));
                    DecodeChannelTypeV2(ByteAt(bytes, 36));
                    DecodeChannelReference(ByteAt(bytes, 37));
                    break;
                // Registration and deregistration packets carry a group, an announcement group and
                // a console address, and set only ReasonV2 besides. No call identifier, priority
                // or channel fields are read.
                case PacketTypes.SG_REG_MESSAGE:
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
                    AnnouncementGroupAddress = new FullGroupAddress(Getbytes(26, 6));
                    ConsoleAddress = new FullConsoleAddress(Getbytes(32, 6));

                    DecodeReasonCodeV2(ByteAt(bytes, 38));

                    break;
                case PacketTypes.SG_DEREG_MESSAGE:
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
                    AnnouncementGroupAddress = new FullGroupAddress(Getbytes(26, 6));
                    ConsoleAddress = new FullConsoleAddress(Getbytes(32, 6));

                    DecodeReasonCodeV2(ByteAt(bytes, 38));

                    break;
                case PacketTypes.ISSI_GROUPCALL:
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
                    SourceAddress = new FullUnitAddress(Getbytes(26,7));
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, GroupAddress);

                    DecodeCallPriority(ByteAt(bytes, 33));
                    DecodeReasonCodeV2(ByteAt(bytes, 34));

                    // The count at byte 35 sets how many 2-byte IDs are read from byte 36 on; IDs
                    // beyond the array read as 0.
                    this.NumberOfMediaSessions = (int)ByteAt(bytes, 35);

                    for (int i = 0; i < this.NumberOfMediaSessions; i++)
                    {
                        DecodeMediaSessionID(this.Getbytes(36 + (i * 2), 2));
                    }
                    break;
                case PacketTypes.ISSI_GROUPPTTREQUEST:
                    GroupAddress = new FullGroupAddress(Getbytes(20, 6));
                    ConsoleAddress = new FullConsoleAddress(Getbytes(26, 6));
                    // Console-originated requests key on site, console and group, so their key
                    // differs from a GROUPPTTREQUEST key for the same site and group.
                    this.CallIdentifier = new CallIdentifier(this.Source.Site, ConsoleAddress, GroupAddress);

                    DecodeCallPriority(ByteAt(bytes, 32));
                    DecodeReasonCodeV2(ByteAt(bytes, 33));

                break;
            }
                    
            // This runs after the call identifier and Source.Key are built. Those keys keep the
            // original site number, while Site and Source.Site read 0 for any nonzero SiteType.
            if (Source.SiteType != 0)
            {
                this.Source.Site = 0;
            }
        }

        /// <summary>
        /// Returns 0 for any index outside the array, so fixed offsets past the end of a short
        /// packet decode as zero.
        /// </summary>
        private static byte ByteAt(byte[] bytes, int index)
        {
            return (index >= 0 && index < bytes.Length) ? bytes[index] : (byte)0;
        }

        /// <summary>
        /// A value of 255 leaves Console, Emergency and Priority unchanged. Otherwise bit 6 is
        /// Console, bit 5 is Emergency and bits 2–4 hold a priority from 0 to 7, so 0x74 gives
        /// Console, Emergency and priority 5.
        /// </summary>
        private void DecodeCallPriority(byte byte1)
        {
            if (byte1 != 255)
            {
                Console = ((byte1 & 64) >> 6) == 1 ? true : false;
                Emergency = ((byte1 & 32) >> 5) == 1 ? true : false;
                Priority = ((byte1 & 28) >> 2);
            }
        }

        private void DecodeReasonCode(byte byte1)
        {
            this.Reason = (ReasonCodes)byte1;
        }

        private void DecodeReasonCodeV2(byte byte1)
        {
            ReasonV2 = (ReasonCodesV2)byte1;
        }

        private void DecodeChannelTypeV2(byte byte1)
        {
            ChannelTypeV2 = (ChannelTypesV2)byte1;
        }

        private void DecodeChannelReference(byte byte1)
        {
            ChannelReference = (int)byte1;
        }

        /// <summary>
        /// Appends one big-endian 16-bit ID, with a semicolon before every ID but the first. A
        /// count of 2 with bytes 00 05 01 00 gives "5;256".
        /// </summary>
        private void DecodeMediaSessionID(byte[] bytes)
        {
            int temp = (((int)bytes[0]) << 8 | ((int)bytes[1]));

            if (!String.IsNullOrEmpty(this.MediaSessionIDs))
            {
                MediaSessionIDs += ZENTATRO_Packet.MediaSessionDelimiter;
            }

            MediaSessionIDs += temp.ToString();
        }

        private void DecodeMessageType(byte byte1)
        {
            this.MessageType = (MessageTypes)byte1;
        }
    }
}
