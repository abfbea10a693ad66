 /*
  * Decodes an ATIA resource-removed update, which reports which resources a call lost through
  * preemption or failure, and turns it into one GenWatch3 data packet of named text fields.
  * CreatePacket attaches the header and picks one of three parsers from the command type: a fixed
  * 152-byte layout, a fixed 314-byte extended layout, or a Flex layout read through a table of
  * element offsets. Each parser writes straight into the public fields of one new instance.
  * ToGenWatch3DataPacket later reads those fields back out. It adds Flex-only fields only when the
  * header version is new enough.
  */
 using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// Values land here from one of the three layouts, so fields that a layout does not carry keep
    /// whatever the instance held before parsing.
    /// </summary>
    public class ResourceRemovedUpdate : AtiaPacket
    {
        #region Instance Variables
        public ResourceRemovedUpdateOpcode Opcode;
        public ResourceBitmap ResourceRemoved;
        public RadioTypeQualifier PreemptedFailedRadioTypeQualifier;
        public CallType PreemptedFailedCallType;
        /// <summary>
        /// Set only by the Flex parser, and only for header version 1.51 or later.
        /// </summary>
        public AccessMethodType PreemptedAccessCallType;
        public RadioTypeQualifier PreemptingRadioTypeQualifier;
        public CallType PreemptingCallType;
        /// <summary>
        /// Set only by the Flex parser, and only for header version 1.51 or later.
        /// </summary>
        public AccessMethodType PreemptingAccessCallType;
        /// <summary>
        /// Both call numbers are created with the object, so the parsers can assign their
        /// ControllingZone and UniversalCallNumber members directly.
        /// </summary>
        public CallId PreemptedCallNumber = new CallId();
        public CallId PreemptingCallNumber = new CallId();
        public Zone LocalZone;
        public InterconnectDevice InterconnectDevice;
        public sbyte InterZoneAudioCardNumber;
        public InterfaceUnit ConsoleInterfaceUnit;
        public InterfaceUnit DigitalInterfaceUnit;
        public Mgeg Mgeg;
        /// <summary>
        /// Filled by the extended layout at bytes 188–191 and by the fourth Flex element; the
        /// standard layout leaves it untouched.
        /// </summary>
        public Mgeg SecondMgeg;
        /// <summary>
        /// Only the extended layout sets this, from bytes 186 and 187.
        /// </summary>
        public SiteChannel Duplex;
        /// <summary>
        /// Read only from the eighth Flex element when the version is 1.40 or later.
        /// </summary>
        public Mtig Mtig;
        /// <summary>
        /// Read only from the ninth Flex element when the version is 1.80 or later.
        /// </summary>
        public byte TelephonyMediaGatewayId;
        /// <summary>
        /// Both lists exist from construction, so the fill helpers can add to them and ToString
        /// works even when no layout added anything.
        /// </summary>
        public SiteChannelList RemovedChannels = new SiteChannelList();
        public SiteCallCountList RemovedConsoleSites = new SiteCallCountList();
        #endregion

        #region Methods
        public ResourceRemovedUpdate()
            : base()
        {
        }

        public override string OpcodeToString()
        {
            return (this.Opcode.ToString());
        }

        /// <summary>
        /// Emits every field of the update whichever layout produced it, and returns a list holding
        /// exactly one packet.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket dataPacket = this.NewGenWatch3DataPacket();
            NameValueCollection Fields = dataPacket.Decoder.Fields;
            // "Packet Type" and "ATIA Packet Type" both get the same CommandType text, and the
            // word count and second word below are fixed constants rather than values from the
            // data.
            RawDataDecoder.SetField(Fields, "Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(Fields, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(Fields, "Word Count", "1", true);
            RawDataDecoder.SetField(Fields, "Second Word", "0", true);
            RawDataDecoder.SetField(Fields, "Block Opcode", this.Opcode.ToString(), true);
            RawDataDecoder.SetField(Fields, "Resource Removed Bitmap", this.ResourceRemoved.ToString(), true);
            // The controlling zone and universal call number come from the CallId objects, not
            // from separate fields.
            RawDataDecoder.SetField(Fields, "Preempted Failed Controlling Zone ID", this.PreemptedCallNumber.ControllingZone.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "Preempted Failed Universal Call Number", this.PreemptedCallNumber.UniversalCallNumber.ToString(), true);

            RawDataDecoder.SetField(Fields, "Preempted Failed Radio Type Qualifier", this.PreemptedFailedRadioTypeQualifier.ToString(), true);
            RawDataDecoder.SetField(Fields, "Preempted Failed Call Type", this.PreemptedFailedCallType.ToString(), true);

            // The gate passes for Flex packets at major version 2 or above, or 1.51 and up. For
            // example, 1.50 fails and 1.51 passes. Older or non-Flex packets simply have no access
            // method field, rather than one showing a default.
            if (this.CommandType.Flex == true
                && (this.versionmajor > 1
                    || (this.versionmajor == 1 && this.versionminor >= 51)))
            {
                RawDataDecoder.SetField(Fields, "Preempted Access Method Type", this.PreemptedAccessCallType.ToString(), true);
            }

            RawDataDecoder.SetField(Fields, "Preempting Controlling Zone ID", this.PreemptingCallNumber.ControllingZone.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "Preempting Universal Call Number", this.PreemptingCallNumber.UniversalCallNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "Preempting Radio Type Qualifier", this.PreemptingRadioTypeQualifier.ToString(), true);
            RawDataDecoder.SetField(Fields, "Preempting Call Type", this.PreemptingCallType.ToString(), true);

            if (this.CommandType.Flex == true
                && (this.versionmajor > 1
                    || (this.versionmajor == 1 && this.versionminor >= 51)))
            {
                RawDataDecoder.SetField(Fields, "Preempting Access Method Type", this.PreemptingAccessCallType.ToString(), true);
            }

            RawDataDecoder.SetField(Fields, "Removed RF Sites and Channels", this.RemovedChannels.ToString(), true);

            if (this.CommandType.Flex == true
                && (this.versionmajor > 1
                    || (this.versionmajor == 1 && this.versionminor >= 51)))
            {
                // The slot view calls RemovedChannels.ToString(true) on the same list whose plain
                // form was written just above. It appears only under the same Flex 1.51 gate.
                RawDataDecoder.SetField(Fields, "Removed RF Sites and Channels (Slots)", this.RemovedChannels.ToString(true), true);
            }

            RawDataDecoder.SetField(Fields, "Removed Console Sites and Call Count", this.RemovedConsoleSites.ToString(), true);

            // From here on the fields are written unconditionally, so a standard-layout packet
            // still lists the second MGEG and duplex fields with whatever values they held.
            RawDataDecoder.SetField(Fields, "Local Zone", this.LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "Interconnect Device Number", this.InterconnectDevice.DeviceNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "Interconnect PLIC Number", this.InterconnectDevice.PhoneLineInterfaceCard.ToString(), true);
            RawDataDecoder.SetField(Fields, "Interconnect TRIC Number", this.InterconnectDevice.TrunkedRepeaterInterfaceCard.ToString(), true);
            RawDataDecoder.SetField(Fields, "Decentrallized Device Number", this.InterconnectDevice.DecentralizedDeviceNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "Decentrallized Phone Line Number", this.InterconnectDevice.DecentralizedPhoneLineNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "Decentrallized Interconnect Channel Number", this.InterconnectDevice.DecentralizedInterconnectChannelNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "InterZone Audio Card Number", this.InterZoneAudioCardNumber.ToString(), true);
            RawDataDecoder.SetField(Fields, "CIU Number", this.ConsoleInterfaceUnit.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "CDL Number", this.ConsoleInterfaceUnit.Link.ToString(), true);
            RawDataDecoder.SetField(Fields, "DIU Number", this.DigitalInterfaceUnit.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "DBL Number", this.DigitalInterfaceUnit.Link.ToString(), true);
            RawDataDecoder.SetField(Fields, "MGEG Number", this.Mgeg.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "MGEG AEB Number", this.Mgeg.Aeb.ToString(), true);
            RawDataDecoder.SetField(Fields, "MGEG TLine Number", this.Mgeg.Tline.ToString(), true);
            RawDataDecoder.SetField(Fields, "MGEG Slot Number", this.Mgeg.Slot.ToString(), true);
            RawDataDecoder.SetField(Fields, "Second MGEG Number", this.SecondMgeg.Id.ToString(), true);
            RawDataDecoder.SetField(Fields, "Second MGEG AEB Number", this.SecondMgeg.Aeb.ToString(), true);
            RawDataDecoder.SetField(Fields, "Second MGEG TLine Number", this.SecondMgeg.Tline.ToString(), true);
            RawDataDecoder.SetField(Fields, "Second MGEG Slot Number", this.SecondMgeg.Slot.ToString(), true);
            RawDataDecoder.SetField(Fields, "Duplex Channel ID", this.Duplex.Channel.Position.ToString(), true);
            RawDataDecoder.SetField(Fields, "Duplex Site ID", this.Duplex.Site.Id.ToString(), true);

            // MTIG fields use a lower threshold, 1.40, matching the version check that guards
            // their parsing in the eighth Flex element.
            if (this.CommandType.Flex == true
                && (this.versionmajor > 1
                    || (this.versionmajor == 1 && this.versionminor >= 40)))
            {
                RawDataDecoder.SetField(Fields, "MTIG Number", this.Mtig.Id.ToString(), true);
                RawDataDecoder.SetField(Fields, "MTIG TLine Number", this.Mtig.Tline.ToString(), true);
                RawDataDecoder.SetField(Fields, "MTIG Slot Number", this.Mtig.Slot.ToString(), true);
            }

            // The telephony gateway ID needs 1.80 or later, the same threshold used when reading
            // the ninth Flex element.
            if (this.CommandType.Flex == true
                && (this.versionmajor > 1
                    || (this.versionmajor == 1 && this.versionminor >= 80)))
            {
                RawDataDecoder.SetField(Fields, "Telephony Media Gateway ID", this.TelephonyMediaGatewayId.ToString(), true);
            }

            List<GenWatch3DataPacket> dataPackets = new List<GenWatch3DataPacket>();
            dataPackets.Add(dataPacket);

            return (dataPackets);
        }
        #endregion

        #region Packet Parsing Methods
        /// <summary>
        /// Dispatches on the command type once the header is known. Flex is tested before Extended,
        /// so a header reporting both takes the Flex path.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            ResourceRemovedUpdate packet = new ResourceRemovedUpdate();
            // CommandType, BlockLength and the version fields are consulted only after this
            // assignment.
            packet.PacketHeader = header;

            if (packet.CommandType.Flex == true)
            {
                return (CreateResourceRemovedUdpateFlex(data, packet, opcode));
            }
            else if (packet.CommandType.Extended == true)
            {
                return (CreateResourceRemovedUpdateExtended(data, packet, opcode));
            }
            else
            {
                return (CreateResourceRemovedUpdate(data, packet, opcode));
            }
        }

        /// <summary>
        /// Fixed layout at absolute byte offsets. The length check below is its only validation of
        /// the buffer.
        /// </summary>
        private static ResourceRemovedUpdate CreateResourceRemovedUpdate(
            byte[] data, ResourceRemovedUpdate apacket, ushort opcode)
        {
            // A block length other than 152 makes this return null, and that null is what
            // CreatePacket returns.
            if (apacket.BlockLength != 152)
            {
                return (null);
            }

            // The opcode is cast to the enum without a range check, so an unknown value survives
            // as a bare number.
            apacket.Opcode = (ResourceRemovedUpdateOpcode)opcode;

            // Zone IDs are single bytes at 12 and 13. The two four-byte call numbers follow at 14
            // and 18.
            apacket.PreemptedCallNumber.ControllingZone.Id = GetSByte(data, 12);
            apacket.PreemptingCallNumber.ControllingZone.Id = GetSByte(data, 13);
            apacket.PreemptedCallNumber.UniversalCallNumber = GetUInt(data, 14);
            apacket.PreemptingCallNumber.UniversalCallNumber = GetUInt(data, 18);

            // The radio type qualifiers take four bytes each, at 22–25 and 26–29, before the
            // one-byte call types at 30 and 31.
            apacket.PreemptedFailedRadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 22);
            apacket.PreemptingRadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 26);

            apacket.PreemptedFailedCallType = (CallType)GetByte(data, 30);
            apacket.PreemptingCallType = (CallType)GetByte(data, 31);
            // Here the bitmap is a two-byte value at 32, while the Flex layout reads it as four
            // bytes.
            apacket.ResourceRemoved = (ResourceBitmap)GetUShort(data, 32);

            apacket.InterconnectDevice.DeviceNumber = GetSByte(data, 34);
            apacket.InterconnectDevice.PhoneLineInterfaceCard = GetSByte(data, 35);
            apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = GetSByte(data, 36);
            apacket.InterconnectDevice.DecentralizedDeviceNumber = GetSByte(data, 37);
            apacket.InterconnectDevice.DecentralizedPhoneLineNumber = GetSByte(data, 38);
            apacket.InterconnectDevice.DecentralizedInterconnectChannelNumber = GetSByte(data, 39);

            apacket.ConsoleInterfaceUnit.Id = GetSByte(data, 40);
            apacket.ConsoleInterfaceUnit.Link = GetSByte(data, 41);
            apacket.DigitalInterfaceUnit.Id = GetSByte(data, 42);
            apacket.DigitalInterfaceUnit.Link = GetSByte(data, 43);

            // The channel block spans 64 bytes, 44 through 107, which is why the next field sits
            // at 108.
            AtiaPacket.FillSiteChannelsFromSingles(apacket.RemovedChannels, data, 44, 64, false);

            apacket.InterZoneAudioCardNumber = GetSByte(data, 108);
            apacket.LocalZone.Id = GetSByte(data, 109);
            // The timestamp starts at 110 and the MGEG bytes begin at 118, so eight bytes are
            // taken for it.
            apacket.Timestamp = GetDateTime(data, 110);
            apacket.Mgeg.Id = GetSByte(data, 118);
            apacket.Mgeg.Aeb = GetSByte(data, 119);
            apacket.Mgeg.Tline = GetSByte(data, 120);
            apacket.Mgeg.Slot = GetSByte(data, 121);

            return (apacket);
        }
        
        /// <summary>
        /// Reads exactly the same fields at the same offsets as the standard layout up to byte 121,
        /// then continues with extra fields.
        /// </summary>
        private static ResourceRemovedUpdate CreateResourceRemovedUpdateExtended(
            byte[] data, ResourceRemovedUpdate apacket, ushort opcode)
        {
            // The extended block must be 314 bytes long, otherwise the result is null.
            if (apacket.BlockLength != 314)
            {
                return (null);
            }

            apacket.Opcode = (ResourceRemovedUpdateOpcode)opcode;

            apacket.PreemptedCallNumber.ControllingZone.Id = GetSByte(data, 12);
            apacket.PreemptingCallNumber.ControllingZone.Id = GetSByte(data, 13);
            apacket.PreemptedCallNumber.UniversalCallNumber = GetUInt(data, 14);
            apacket.PreemptingCallNumber.UniversalCallNumber = GetUInt(data, 18);

            apacket.PreemptedFailedRadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 22);
            apacket.PreemptingRadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 26);

            apacket.PreemptedFailedCallType = (CallType)GetByte(data, 30);
            apacket.PreemptingCallType = (CallType)GetByte(data, 31);
            apacket.ResourceRemoved = (ResourceBitmap)GetUShort(data, 32);

            apacket.InterconnectDevice.DeviceNumber = GetSByte(data, 34);
            apacket.InterconnectDevice.PhoneLineInterfaceCard = GetSByte(data, 35);
            apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = GetSByte(data, 36);
            apacket.InterconnectDevice.DecentralizedDeviceNumber = GetSByte(data, 37);
            apacket.InterconnectDevice.DecentralizedPhoneLineNumber = GetSByte(data, 38);
            apacket.InterconnectDevice.DecentralizedInterconnectChannelNumber = GetSByte(data, 39);

            apacket.ConsoleInterfaceUnit.Id = GetSByte(data, 40);
            apacket.ConsoleInterfaceUnit.Link = GetSByte(data, 41);
            apacket.DigitalInterfaceUnit.Id = GetSByte(data, 42);
            apacket.DigitalInterfaceUnit.Link = GetSByte(data, 43);

            AtiaPacket.FillSiteChannelsFromSingles(apacket.RemovedChannels, data, 44, 64, false);

            apacket.InterZoneAudioCardNumber = GetSByte(data, 108);
            apacket.LocalZone.Id = GetSByte(data, 109);
            apacket.Timestamp = GetDateTime(data, 110);
            apacket.Mgeg.Id = GetSByte(data, 118);
            apacket.Mgeg.Aeb = GetSByte(data, 119);
            apacket.Mgeg.Tline = GetSByte(data, 120);
            apacket.Mgeg.Slot = GetSByte(data, 121);

            // A second 64-byte channel block at 122–185 goes into the same RemovedChannels field,
            // this time with the final argument true instead of false.
            AtiaPacket.FillSiteChannelsFromSingles(apacket.RemovedChannels, data, 122, 64, true);

            // Duplex and second MGEG values follow directly after the second channel block, at
            // 186–191.
            apacket.Duplex.Channel.Position = GetSByte(data, 186);
            apacket.Duplex.Site.Id = GetSByte(data, 187);
            apacket.SecondMgeg.Id = GetSByte(data, 188);
            apacket.SecondMgeg.Aeb = GetSByte(data, 189);
            apacket.SecondMgeg.Tline = GetSByte(data, 190);
            apacket.SecondMgeg.Slot = GetSByte(data, 191);

            return (apacket);
        }

        /// <summary>
        /// Unlike the fixed layouts, this has no length check and never returns null. It returns
        /// the packet as soon as the element table runs out, leaving later fields at their prior
        /// values.
        /// </summary>
        private static ResourceRemovedUpdate CreateResourceRemovedUdpateFlex(
            byte[] data, ResourceRemovedUpdate apacket, ushort opcode)
        {
            apacket.Opcode = (ResourceRemovedUpdateOpcode)opcode;

            ushort workingSize;
            ushort workingIndex;
            
            ushort dataOffset;
            
            ushort readingPosition;
            ushort elementCount;

            // Offsets stored in the table are measured from four bytes into the buffer, so each is
            // shifted by dataOffset before use.
            dataOffset = 4;

            // The element table starts at byte 20: a two-byte element count followed by one
            // two-byte offset per element.
            workingIndex = (ushort)(16 + dataOffset);

            elementCount = AtiaPacket.GetUShort(ref workingIndex, data);
            if (elementCount >= 1)
            {
                // The first element's offset is read so that workingIndex moves on to the second
                // entry. Its contents are not parsed here.
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;
                }
            }
            else
            {
                // A count of zero ends parsing with only the header and opcode set.
                return (apacket);
            }

            if (elementCount >= 2)
            {
                // For example, a stored offset of 30 becomes 34, and the fields below are read in
                // sequence from there. An offset of 0 marks the element as absent and skips it.
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    apacket.Timestamp = AtiaPacket.GetDateTime(ref workingSize, data);
                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref workingSize, data);
                    // In this layout the removed-resource bitmap is read as four bytes, not the
                    // two bytes of the fixed layouts.
                    apacket.ResourceRemoved = (ResourceBitmap)AtiaPacket.GetUInt(ref workingSize, data);
                    apacket.PreemptedCallNumber.UniversalCallNumber = AtiaPacket.GetUInt(ref workingSize, data);
                    apacket.PreemptedCallNumber.ControllingZone.Id = AtiaPacket.GetShort(ref workingSize, data);
                    apacket.PreemptedFailedRadioTypeQualifier = (RadioTypeQualifier)AtiaPacket.GetUInt(ref workingSize, data);
                    apacket.PreemptedFailedCallType = (CallType)AtiaPacket.GetByte(ref workingSize, data);

                    // The access method byte is only interpreted from version 1.51 on. In both
                    // branches one byte is consumed, so the cursor ends in the same place.
                    if (apacket.versionmajor > 1
                        || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        apacket.PreemptedAccessCallType = (AccessMethodType)AtiaPacket.GetByte(ref workingSize, data);
                    }
                    else
                    {
                        AtiaPacket.GetByte(ref workingSize, data); //reserved, but it is there
                    }
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 3)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    // The third element mirrors the preempted-call fields of the second, minus the
                    // timestamp, zone and bitmap.
                    apacket.PreemptingCallNumber.UniversalCallNumber = AtiaPacket.GetUInt(ref workingSize, data);
                    apacket.PreemptingCallNumber.ControllingZone.Id = AtiaPacket.GetShort(ref workingSize, data);
                    apacket.PreemptingRadioTypeQualifier = (RadioTypeQualifier)AtiaPacket.GetUInt(ref workingSize, data);
                    apacket.PreemptingCallType = (CallType)AtiaPacket.GetByte(ref workingSize, data);

                    if (apacket.versionmajor > 1
                        || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        apacket.PreemptingAccessCallType = (AccessMethodType)AtiaPacket.GetByte(ref workingSize, data);
                    }
                    else
                    {
                        AtiaPacket.GetByte(ref workingSize, data); //reserved, but it is there
                    }
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 4)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    // The fourth element holds both MGEGs as eight consecutive signed bytes.
                    apacket.Mgeg.Id = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.Mgeg.Aeb = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.Mgeg.Tline = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.Mgeg.Slot = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.SecondMgeg.Id = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.SecondMgeg.Aeb = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.SecondMgeg.Tline = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.SecondMgeg.Slot = AtiaPacket.GetSByte(ref workingSize, data);
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 5)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    // Only the device number and trunked repeater card are present in this
                    // element. The other interconnect fields keep their prior values.
                    apacket.InterconnectDevice.DeviceNumber = AtiaPacket.GetSByte(ref workingSize, data);
                    apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = AtiaPacket.GetSByte(ref workingSize, data);
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 6)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    // The sixth element has its own nested table: a sub-count followed by
                    // sub-offsets. It is read with the same pattern as the outer table.
                    ushort elementCount2 = AtiaPacket.GetUShort(ref workingSize, data);
                    if (elementCount2 >= 1)
                    {
                        ushort workingSize2 = AtiaPacket.GetUShort(ref workingSize, data);
                        if (workingSize2 > 0)
                        {
                            // Sub-offsets are relative to the start of this element
                            // (readingPosition), not to dataOffset. For example, an element at 100
                            // with a sub-offset of 8 is read at 108.
                            workingSize2 += readingPosition;
                            // Each sub-block starts with a two-byte entry count, which tells the
                            // fill helper how many entries follow.
                            ushort totalChannels = AtiaPacket.GetUShort(ref workingSize2, data);
                            AtiaPacket.FillSiteChannelsFromPairs(ref workingSize2,
                                apacket.RemovedChannels, data, totalChannels, true);
                        }
                    }

                    // The slot bitmap sub-block is read only when the version is 1.51 or later and
                    // the nested table lists at least two sub-elements.
                    if ((apacket.versionmajor > 1
                        || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                        && elementCount2 >= 2)
                    {
                        ushort workingSize2 = AtiaPacket.GetUShort(ref workingSize, data);
                        if (workingSize2 > 0)
                        {
                            workingSize2 += readingPosition;
                            ushort totalChannels = AtiaPacket.GetUShort(ref workingSize2, data);
                            // The slot bitmaps are applied to the same RemovedChannels list that
                            // the first sub-block filled.
                            AtiaPacket.FillSlotBitmapList(ref workingSize2,
                                apacket.RemovedChannels, data, totalChannels);
                        }
                    }
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 7)
            {
                workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                if (workingSize > 0)
                {
                    workingSize += dataOffset;
                    readingPosition = workingSize;

                    // The seventh element uses the same nested-table scheme, with one sub-block of
                    // console sites and their call counts.
                    ushort elementCount2 = AtiaPacket.GetUShort(ref workingSize, data);
                    if (elementCount2 >= 1)
                    {
                        ushort workingSize2 = AtiaPacket.GetUShort(ref workingSize, data);
                        if (workingSize2 > 0)
                        {
                            //console sites removed
                            workingSize2 += readingPosition;
                            ushort totalSites = AtiaPacket.GetUShort(ref workingSize2, data);
                            AtiaPacket.FillSiteCallCountsFromPairs(ref workingSize2,
                                apacket.RemovedConsoleSites, data, totalSites, true);
                        }
                    }
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 8)
            {
                // The eighth element's offset is read only from version 1.40 on.
                if (apacket.versionmajor > 1
                    || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                {
                    workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                    if (workingSize > 0)
                    {
                        workingSize += dataOffset;
                        readingPosition = workingSize;

                        apacket.Mtig.Id = AtiaPacket.GetSByte(ref workingSize, data);
                        apacket.Mtig.Tline = AtiaPacket.GetSByte(ref workingSize, data);
                        apacket.Mtig.Slot = AtiaPacket.GetSByte(ref workingSize, data);
                        // A fourth byte follows the three MTIG values and is read without being
                        // kept.
                        AtiaPacket.GetByte(ref workingSize, data);
                    }
                }
            }
            else
            {
                return (apacket);
            }

            if (elementCount >= 9)
            {
                // The ninth element's offset is read only from version 1.80 on. It holds the
                // gateway ID followed by one byte that is read but not kept.
                if (apacket.versionmajor > 1
                    || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                {
                    workingSize = AtiaPacket.GetUShort(ref workingIndex, data);
                    if (workingSize > 0)
                    {
                        workingSize += dataOffset;
                        readingPosition = workingSize;

                        apacket.TelephonyMediaGatewayId = AtiaPacket.GetByte(ref workingSize, data);
                        AtiaPacket.GetByte(ref workingSize, data);
                    }
                }
            }
            else
            {
                return (apacket);
            }

            return (apacket);
        }
        #endregion
    }
}
