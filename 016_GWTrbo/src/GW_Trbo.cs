/*
 * Defines the wire format of a group of Wireline call-control messages and converts each one
 * between a byte buffer, typed fields and named display fields. Each message class derives from
 * IP_CALL_CONTROL, whose SetBytes and GetBytes handle the shared header. The subclass then reads
 * or writes its own body in a fixed order and finishes with the protocol-version fields. The small
 * flag classes (status, voice, CSBK, call attributes, protocol version) each pack into one byte
 * through a Bytes property. The message classes nest those flag bytes inside their bodies.
 * FillPacketFields walks the same fields and publishes them by name into a GenWatch3DataPacket
 * decoder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using GenWatchHelper;
using GenWatchTools;
using GenWatchPacketClasses;

using Genesis;

namespace GW_Trbo
{

    /// <summary>
    /// Registration request that carries a slot selection, PDU and registration IDs, one status
    /// flag byte and a variable-length list of 12-byte address-range entries.
    /// </summary>
    public class WL_REGISTRATION_REQUEST : IP_CALL_CONTROL
    {
        #region Instance Properties

        public RegistrationSlotNumbers RegistrationSlotNumber;
        public uint RegistrationPduId;
        public ushort RegistrationId;
        public WirelineChannelStatusFlag WirelineStatusRegistration;
        public byte NumberOfRegistrationEntries;
        /// <summary>
        /// Created at declaration so that SetBytes can append parsed entries without allocating the
        /// list first.
        /// </summary>
        public List<WirelineRegistrationEntry> WirelineRegistrationEntries = new List<WirelineRegistrationEntry>();

        #endregion
        #region Constructors

        /// <summary>
        /// The flag object must exist before SetBytes runs, because SetBytes assigns into its Bytes
        /// property instead of replacing it; without this line, parsing would throw on a null
        /// reference.
        /// </summary>
        public WL_REGISTRATION_REQUEST(byte[] bytes)
        {
            WirelineStatusRegistration = new WirelineChannelStatusFlag(false);
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        /// <summary>
        /// The entry count is taken from entries.Count and cast to a byte, so 256 entries would be
        /// recorded as 0. The caller's list reference is stored, not copied, so later changes to
        /// that list show up in GetBytes.
        /// </summary>
        public WL_REGISTRATION_REQUEST(uint peerId, RegistrationSlotNumbers slots, uint pduId, ushort registrationId, WirelineChannelStatusFlag status, List<WirelineRegistrationEntry> entries,
            WirelineProtocolVersion current, WirelineProtocolVersion oldest):
            base(peerId, WirelineOpcodes.WL_REGISTRATION_REQUEST, current, oldest)
        {
            RegistrationSlotNumber = slots;
            RegistrationPduId = pduId;
            RegistrationId = registrationId;
            WirelineStatusRegistration = status;
            NumberOfRegistrationEntries = (byte)entries.Count;
            WirelineRegistrationEntries = entries;
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        /// <summary>
        /// Body layout after the base header is slot (1), PDU ID (4), registration ID (2), status
        /// flag (1) and count (1), which makes 9 bytes, then 12 bytes per entry. Two entries give 9
        /// + 24 = 33 body bytes before the version fields.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            RegistrationSlotNumber = (RegistrationSlotNumbers)bp.GetByte();
            RegistrationPduId = bp.GetUInt32();
            RegistrationId = bp.GetUShort16();
            WirelineStatusRegistration.Bytes = bp.GetBytes(1).ToArray();
            NumberOfRegistrationEntries = bp.GetByte();
            // The loop runs on the count byte read from the buffer, so a count of 0 reads no
            // entries and the version fields follow the count byte directly.
            for (int i = 0; i < NumberOfRegistrationEntries; i++)
            {
                // Twelve bytes matches the size that WirelineRegistrationEntry.Bytes produces:
                // type 1 + start 4 + end 4 + voice 1 + CSBK 1 + spare 1.
                WirelineRegistrationEntry entry = new WirelineRegistrationEntry(bp.GetBytes(12).ToArray());
                WirelineRegistrationEntries.Add(entry);
            }

            // The version fields sit after the variable-length entries, so they can only be read
            // once every entry has been consumed.
            SetProtocolVersionFieldsFromBytes(bp);
        }

        /// <summary>
        /// Writes the fields in exactly the order SetBytes reads them, so a round trip keeps the
        /// layout.
        /// </summary>
        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)RegistrationSlotNumber);
            bp.PutUInt32(RegistrationPduId);
            bp.PutUShort16(RegistrationId);
            bp.PutBytes(WirelineStatusRegistration.Bytes);
            // The count byte comes from NumberOfRegistrationEntries and not from the list, so the
            // two must agree or a reader will take the wrong number of 12-byte entries.
            bp.PutByte(NumberOfRegistrationEntries);
            foreach (WirelineRegistrationEntry entry in WirelineRegistrationEntries)
            {
                bp.PutBytes(entry.Bytes);
            }
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        /// <summary>
        /// Base header fields are published first, then the fixed fields, then seven labelled
        /// fields for each entry.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration Slot Number", RegistrationSlotNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration PDU ID", RegistrationPduId.ToString(), true); 
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration ID", RegistrationId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Register Wireline Channel Status", WirelineStatusRegistration.RegisterWirelineChannelStatus.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of Registration Entries", NumberOfRegistrationEntries.ToString(), true);

            int i = 0;
            foreach (WirelineRegistrationEntry entry in WirelineRegistrationEntries)
            {
                // The counter is incremented before use, so labels start at 1; the first entry
                // publishes "Wireline Entry 1: Address Type" and so on.
                i++;
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: Address Type", i), entry.AddressType.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: Address Range Start", i), entry.AddressRangeStart.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: Address Range End", i), entry.AddressRangeEnd.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: Voice Monitor Only", i), entry.VoiceFlags.MonitorOnly.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: Voice Registered", i), entry.VoiceFlags.RegisteredVoiceService.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: CSBK Monitor Only", i), entry.CsbkFlags.MonitorOnly.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, string.Format("Wireline Entry {0}: CSBK Registered", i), entry.CsbkFlags.RegisteredCsbkService.ToString(), true);
            }
        }

        #endregion
        #region Enumerations

        /// <summary>
        /// This nested enum is a separate type from WirelineRegistrationEntry.AddressTypes, which
        /// is the type the entries store, so values move between them only by an explicit cast.
        /// </summary>
        public enum AddressTypes
        {
            IndividualCall = 0x01,
            GroupCall = 0x02,
            AllIndividualCall = 0x03,
            AllTalkgroupCall = 0x04,
            AllWideTalkgroupsCall = 0x05,
            AllLocalTalkgroupsCall = 0x06,
        }

        /// <summary>
        /// A byte outside 1 to 3 still casts without error, and ToString then shows the number, for
        /// example "7".
        /// </summary>
        public enum RegistrationSlotNumbers
        {
            Slot1 = 0x1,
            Slot2 = 0x2,
            BothSlots = 0x3,
        }

        #endregion
    }
    
    /// <summary>
    /// One address-range registration entry of exactly 12 bytes, with voice and CSBK attribute
    /// bytes nested inside it.
    /// </summary>
    public class WirelineRegistrationEntry
    {
        #region Instance Properties

        public AddressTypes AddressType;
        public uint AddressRangeStart;
        public uint AddressRangeEnd;
        public VoiceAttributes VoiceFlags;
        public CsbkAttributes CsbkFlags;

        /// <summary>
        /// Rebuilt on every read from the current fields, so the result always reflects later
        /// changes to the flag objects.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutByte((byte)AddressType);
                bp.PutUInt32(AddressRangeStart);
                bp.PutUInt32(AddressRangeEnd);
                // VoiceFlags and CsbkFlags must be non-null here, because each one contributes its
                // own single byte.
                bp.PutBytes(VoiceFlags.Bytes);
                bp.PutBytes(CsbkFlags.Bytes);
                bp.PutByte(0x00);   // Spare byte

                return bp.ByteList.ToArray();
            }
            // Reads fields in the same order the getter writes them. It assigns into the existing
            // VoiceFlags and CsbkFlags objects, so those must already exist.
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                AddressType = (AddressTypes)bp.GetByte();
                AddressRangeStart = bp.GetUInt32();
                AddressRangeEnd = bp.GetUInt32();
                VoiceFlags.Bytes = bp.GetBytes(1).ToArray();
                CsbkFlags.Bytes = bp.GetBytes(1).ToArray();
                bp.GetByte();       // Spare byte
            }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// The attribute objects are created before Bytes is assigned, because the setter writes
        /// into them instead of creating them.
        /// </summary>
        public WirelineRegistrationEntry(byte[] bytes)
        {
            VoiceFlags = new VoiceAttributes(false, false);
            CsbkFlags = new CsbkAttributes(false, false);
            Bytes = bytes;
        }

        /// <summary>
        /// Stores the given attribute object references as they are, so changes made through the
        /// caller's objects affect this entry's Bytes.
        /// </summary>
        public WirelineRegistrationEntry(AddressTypes type, uint start, uint end, VoiceAttributes voice, CsbkAttributes csbk)
        {
            AddressType = type;
            AddressRangeStart = start;
            AddressRangeEnd = end;
            VoiceFlags = voice;
            CsbkFlags = csbk;
        }

        #endregion
        #region Enumerations

        /// <summary>
        /// This is the enum that AddressType uses; a byte outside 1 to 6 keeps its number and
        /// prints as that number.
        /// </summary>
        public enum AddressTypes
        {
            IndividualCall = 0x01,
            GroupCall = 0x02,
            AllIndividualCall = 0x03,
            AllTalkgroupCall = 0x04,
            AllWideTalkgroupsCall = 0x05,
            AllLocalTalkgroupsCall = 0x06,
        }

        #endregion
    }

    /// <summary>
    /// One-byte flag holding the register-channel-status bit after seven spare bits.
    /// </summary>
    public class WirelineChannelStatusFlag
    {
        #region Instance Properties

        public bool RegisterWirelineChannelStatus;

        /// <summary>
        /// The layout is 7 spare bits + 1 flag bit = 8 bits, so the property always yields a single
        /// byte.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(7, 0x00);                        // 7-bit spare
                bp.PutBits(1, RegisterWirelineChannelStatus ? 1 : 0u);

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                bp.BitCursor += 7;                  // Skip spare/reserved
                // Reads the eighth bit; the flag is true only when that bit is 1.
                RegisterWirelineChannelStatus = bp.GetBitsAsByte(1, true) == 1;
            }
        }

        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Register Wireline Channel Status", RegisterWirelineChannelStatus.ToString(), true);
        }

        #endregion
        #region Constructors

        public WirelineChannelStatusFlag(bool registerStatus)
        {
            RegisterWirelineChannelStatus = registerStatus;
        }

        #endregion
    }

    /// <summary>
    /// One-byte voice attribute set: 6 spare bits, then the monitor-only bit, then the
    /// registered-voice bit.
    /// </summary>
    public class VoiceAttributes
    {
        #region Instance Properties

        public bool MonitorOnly;
        public bool RegisteredVoiceService;

        public byte[] Bytes
        {
            // The bits are written in the same order that the setter reads them back: spare,
            // monitor, registered.
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, 0x00);                // 6-bit spare
                bp.PutBits(1, MonitorOnly ? 1 : 0u);
                bp.PutBits(1, RegisteredVoiceService ? 1 : 0u);

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                bp.BitCursor += 6;                  // Skip spare/reserved
                // The setter has already skipped the six spare bits, so this reads bit seven, then
                // bit eight follows.
                MonitorOnly = bp.GetBitsAsByte(1, true) == 1;
                RegisteredVoiceService = bp.GetBitsAsByte(1, true) == 1;
            }
        }

        /// <summary>
        /// Sets both bits directly. The byte constructor of WirelineRegistrationEntry passes false
        /// for both as placeholders until parsing overwrites them.
        /// </summary>
        public VoiceAttributes(bool monitorOnly, bool voiceService)
        {
            MonitorOnly = monitorOnly;
            RegisteredVoiceService = voiceService;
        }

        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Voice Attributes: Voice Monitor Only", MonitorOnly.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Voice Attributes: Registered Voice Service", RegisteredVoiceService.ToString(), true);
        }

        #endregion
    }

    /// <summary>
    /// Same one-byte layout as VoiceAttributes, but the last bit marks registration for CSBK
    /// service instead of voice.
    /// </summary>
    public class CsbkAttributes
    {
        #region Instance Properties

        public bool MonitorOnly;
        public bool RegisteredCsbkService;

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(6, 0x00);                // 6-bit spare
                bp.PutBits(1, MonitorOnly ? 1 : 0u);
                bp.PutBits(1, RegisteredCsbkService ? 1 : 0u);

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                bp.BitCursor += 6;                  // Skip spare/reserved
                MonitorOnly = bp.GetBitsAsByte(1, true) == 1;
                RegisteredCsbkService = bp.GetBitsAsByte(1, true) == 1;
            }
        }

        #endregion
        #region Constructors

        public CsbkAttributes(bool monitorOnly, bool csbkService)
        {
            MonitorOnly = monitorOnly;
            RegisteredCsbkService = csbkService;
        }

        #endregion
        #region Methods

        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "CSBK Attributes: CSBK Monitor Only", MonitorOnly.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "CSBK Attributes: Registered CSBK Service", RegisteredCsbkService.ToString(), true);
        }

        #endregion
    }

    /// <summary>
    /// Protocol version packed into one byte: 2 spare bits, then a 6-bit major version.
    /// </summary>
    public class WirelineProtocolVersion
    {
        #region Instance Properties

        public byte MajorVersionInformation;

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(2, 0);       // 2-bit spare
                // Only six bits are written, so the decoded version is always in the range 0 to
                // 63.
                bp.PutBits(6, MajorVersionInformation);

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                bp.BitCursor += 2;      // Skip spare bits
                // Reading six bits gives a value of at most 63; for example, a field value of 4
                // decodes back to 4.
                MajorVersionInformation = bp.GetBitsAsByte(6, true);
            }
        }

        #endregion
        #region Constructors

        public WirelineProtocolVersion(byte majorVersion)
        {
            MajorVersionInformation = majorVersion;
        }

        #endregion
        #region Methods

        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Protocol Version", MajorVersionInformation.ToString(), true);
        }

        #endregion
    }
    
    /// <summary>
    /// Registration housekeeping message that sends a slot selection and PDU ID with an opcode that
    /// either queries registration status or cancels an earlier registration.
    /// </summary>
    public class WL_REGISTRATION_GENERAL_OPS : IP_CALL_CONTROL
    {
        #region Instance Properties

        public RegistrationSlotNumbers RegistrationSlotNumber;
        public uint RegistrationPduId;
        public RegistrationOpcode RegistrationOperationOpcode;

        #endregion
        #region Constructors

        /// <summary>
        /// Every body field is a value type, so nothing needs to be created before SetBytes, unlike
        /// WL_REGISTRATION_REQUEST.
        /// </summary>
        public WL_REGISTRATION_GENERAL_OPS(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        public WL_REGISTRATION_GENERAL_OPS(uint peerId, RegistrationSlotNumbers slots, uint pduId, RegistrationOpcode regOpcode, WirelineProtocolVersion current,
            WirelineProtocolVersion oldest) : base(peerId, WirelineOpcodes.WL_REGISTRATION_GENERAL_OPS, current, oldest)
        {
            RegistrationSlotNumber = slots;
            RegistrationPduId = pduId;
            RegistrationOperationOpcode = regOpcode;
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        /// <summary>
        /// The body is slot (1) + PDU ID (4) + opcode (1) = 6 bytes between the base header and the
        /// version fields.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            RegistrationSlotNumber = (RegistrationSlotNumbers)bp.GetByte();
            RegistrationPduId = bp.GetUInt32();
            RegistrationOperationOpcode = (RegistrationOpcode)bp.GetByte();

            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)RegistrationSlotNumber);
            bp.PutUInt32(RegistrationPduId);
            bp.PutByte((byte)RegistrationOperationOpcode);
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration Slot Number", RegistrationSlotNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration PDU ID", RegistrationPduId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration Operation Opcode", RegistrationOperationOpcode.ToString(), true);
        }
        #endregion
        #region Enumerations

        /// <summary>
        /// Opcode values 1 and 2 are named; any other byte keeps its number and is shown as that
        /// number.
        /// </summary>
        public enum RegistrationOpcode
        {
            QueryRegistrationStatus = 1,
            DeregisterPriorRegistration = 2,
        }

        /// <summary>
        /// A separate type from WL_REGISTRATION_REQUEST.RegistrationSlotNumbers even though the
        /// values match, so passing a slot between the two messages needs a cast.
        /// </summary>
        public enum RegistrationSlotNumbers
        {
            Slot1 = 0x1,
            Slot2 = 0x2,
            BothSlots = 0x3,
        }

        #endregion
    }
    
    /// <summary>
    /// Registration result with the PDU ID, one registration ID per slot, a success flag and a
    /// status code. It can be built only from bytes here, but it still serialises back the same
    /// way.
    /// </summary>
    public class WL_REGISTRATION_STATUS : IP_CALL_CONTROL
    {
        #region Instance Properties

        public uint RegistrationPduId;
        public ushort Slot1RegistrationId;
        public ushort Slot2RegistrationId;
        public RegistrationStatuses RegistrationStatus;
        public RegistrationStatusCodes RegistrationStatusCode;

        #endregion
        #region Constructors

        public WL_REGISTRATION_STATUS(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        /// <summary>
        /// The body is PDU ID (4) + slot 1 ID (2) + slot 2 ID (2) + status (1) + code (1) = 10
        /// bytes.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            RegistrationPduId = bp.GetUInt32();
            Slot1RegistrationId = bp.GetUShort16();
            Slot2RegistrationId = bp.GetUShort16();
            RegistrationStatus = (RegistrationStatuses)bp.GetByte();
            RegistrationStatusCode = (RegistrationStatusCodes)bp.GetByte();

            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutUInt32(RegistrationPduId);
            bp.PutUShort16(Slot1RegistrationId);
            bp.PutUShort16(Slot2RegistrationId);
            bp.PutByte((byte)RegistrationStatus);
            bp.PutByte((byte)RegistrationStatusCode);
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration PDU ID", RegistrationPduId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot 1 Registration ID", Slot1RegistrationId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot 2 Registration ID", Slot2RegistrationId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration Status", RegistrationStatus.ToString(), true);
            // The status code goes through GWEnumerations.StringValueOf instead of ToString,
            // unlike every other field of this message.
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Registration Status Code", GWEnumerations.StringValueOf(RegistrationStatusCode), true);
        }

        #endregion
        #region Enumerations

        /// <summary>
        /// The Description attributes carry the readable text for each code.
        /// </summary>
        public enum RegistrationStatusCodes
        {
            [Description("CFS is not enabled")]
            CfsIsNotEnabled = 1,
            [Description("Number of Registration Entries is greater than the max limit.")]
            TooManyEntries = 2,
            [Description("Incompatible Version")]
            IncompatibleVersion = 3,
        }

        public enum RegistrationStatuses
        {
            Successful = 0,
            Unsuccessful = 1,
        }

        #endregion
    }

    /// <summary>
    /// Channel status report for a slot or the rest channel, carrying separate conventional and
    /// rest-channel statuses plus the type of the current call.
    /// </summary>
    public class WL_CHNL_STATUS : IP_CALL_CONTROL
    {
        #region Instance Properties

        public SlotNumbers SlotNumber;
        public uint StatusPduId;
        public ChannelStatuses ConventionalChannelStatus;
        public ChannelStatuses RestChannelStatus;
        /// <summary>
        /// The values come from RCM_CALL_TRANSMISSION_STATUS.CallTypes and are stored as one byte
        /// on the wire.
        /// </summary>
        public RCM_CALL_TRANSMISSION_STATUS.CallTypes CallType;

        #endregion
        #region Constructors

        public WL_CHNL_STATUS(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        /// <summary>
        /// The body is slot (1) + PDU ID (4) + conventional status (1) + rest status (1) + call
        /// type (1) = 8 bytes.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            SlotNumber = (SlotNumbers)bp.GetByte();
            StatusPduId = bp.GetUInt32();
            ConventionalChannelStatus = (ChannelStatuses)bp.GetByte();
            RestChannelStatus = (ChannelStatuses)bp.GetByte();
            CallType = (RCM_CALL_TRANSMISSION_STATUS.CallTypes)bp.GetByte();

            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)SlotNumber);
            bp.PutUInt32(StatusPduId);
            bp.PutByte((byte)ConventionalChannelStatus);
            bp.PutByte((byte)RestChannelStatus);
            bp.PutByte((byte)CallType);
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot Number", SlotNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Status PDU ID", StatusPduId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Conventional Channel Status", ConventionalChannelStatus.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Rest Channel Status", RestChannelStatus.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call Type", CallType.ToString(), true);
        }

        #endregion
        #region Enumerations

        /// <summary>
        /// One enum serves both status fields. Codes from 0x10 up relate to the rest channel, and
        /// the lower codes relate to a slot's activity or blocking.
        /// </summary>
        public enum ChannelStatuses
        {
            Active = 1,
            Idle = 2,
            SlotIsBlocked = 0xA,
            SlotIsUnblocked = 0xB,
            BusyRestChannel = 0x10,
            RestChannelIsIdle = 0x11,
            LocalGroupCallsNotAllowed = 0x12,
            LocalGroupCallsAllowed = 0x13,
            RestChannelIsBlocked = 0x14,
        }

        /// <summary>
        /// Value 0 selects the rest channel rather than a time slot. WL_CHNL_STATUS_QUERY and
        /// WL_VC_CHNL_CTRL_REQUEST reuse this enum through WL_CHNL_STATUS.SlotNumbers.
        /// </summary>
        public enum SlotNumbers
        {
            RestChannel = 0x0,
            Slot1 = 0x1,
            Slot2 = 0x2,
        }

        #endregion
    }
    
    /// <summary>
    /// Asks for channel status, with a body of only the one-byte slot selector between the header
    /// and the version fields.
    /// </summary>
    public class WL_CHNL_STATUS_QUERY : IP_CALL_CONTROL
    {
        #region Instance Properties
        
        public WL_CHNL_STATUS.SlotNumbers SlotNumber;
        
        #endregion
        #region Constructors

        public WL_CHNL_STATUS_QUERY(byte[] bytes)
        {
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }
        public WL_CHNL_STATUS_QUERY(uint peerId, WL_CHNL_STATUS.SlotNumbers slot, WirelineProtocolVersion current, WirelineProtocolVersion oldest) :
            base(peerId, WirelineOpcodes.WL_CHNL_STATUS_QUERY, current, oldest)
        {
            SlotNumber = slot;
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            SlotNumber = (WL_CHNL_STATUS.SlotNumbers)bp.GetByte();

            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)SlotNumber);
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot Number", SlotNumber.ToString(), true);
        }

        #endregion
        #region Duplicated Enumerations
        /// <summary>
        /// This nested enum is its own type with the same members as
        /// WL_CHNL_STATUS.ChannelStatuses, so the two are not interchangeable without a cast.
        /// </summary>
        public enum ChannelStatuses
        {
            Active = 1,
            Idle = 2,
            SlotIsBlocked = 0xA,
            SlotIsUnblocked = 0xB,
            BusyRestChannel = 0x10,
            RestChannelIsIdle = 0x11,
            LocalGroupCallsNotAllowed = 0x12,
            LocalGroupCallsAllowed = 0x13,
            RestChannelIsBlocked = 0x14,
        }
        #endregion
    }
    
    /// <summary>
    /// Voice-channel control request that names a slot, call, source and target, with access
    /// criteria, a call-attribute byte, a preamble duration and eight bytes of CSBK arguments.
    /// </summary>
    public class WL_VC_CHNL_CTRL_REQUEST : IP_CALL_CONTROL
    {
        #region Instance Properties

        public WL_CHNL_STATUS.SlotNumbers SlotNumber;
        public uint CallId;
        public RCM_CALL_TRANSMISSION_STATUS.CallTypes CallType;
        public uint SourceId;
        public uint TargetId;
        public AccessCriteriaOptions AccessCriteria;
        public CallAttributes CallAttributeFlags;
        public byte PreambleDuration;
        /// <summary>
        /// SetBytes always fills this with exactly 8 bytes, but GetBytes writes whatever array it
        /// holds.
        /// </summary>
        public byte[] CsbkArguments;

        #endregion
        #region Constructors

        /// <summary>
        /// CallAttributeFlags must exist before SetBytes, because parsing assigns into its Bytes
        /// property. The placeholder values are overwritten by the parsed byte.
        /// </summary>
        public WL_VC_CHNL_CTRL_REQUEST(byte[] bytes)
        {
            CallAttributeFlags = new CallAttributes(false, false, CallAttributes.PrivacyTypes.Clear, false);
            BitProcessor bp = new BitProcessor(bytes, false);
            SetBytes(ref bp);
        }

        public WL_VC_CHNL_CTRL_REQUEST(uint peerId, WL_CHNL_STATUS.SlotNumbers slot, uint callId, RCM_CALL_TRANSMISSION_STATUS.CallTypes cType,
            uint source, uint target, AccessCriteriaOptions access, CallAttributes attributes, byte preambleDuration, byte[] csbk,
            WirelineProtocolVersion current, WirelineProtocolVersion oldest) :
                base (peerId, WirelineOpcodes.WL_VC_CHNL_CTRL_REQUEST, current, oldest)
        {
            SlotNumber = slot;
            CallId = callId;
            CallType = cType;
            SourceId = source;
            TargetId = target;
            AccessCriteria = access;
            CallAttributeFlags = attributes;
            PreambleDuration = preambleDuration;
            CsbkArguments = csbk;
        }

        #endregion
        #region IP_CALL_CONTROL Overrides

        /// <summary>
        /// The body is slot 1 + call ID 4 + type 1 + source 4 + target 4 + access 1 + attributes 1
        /// + unused 1 + preamble 1 + unused 2 + CSBK 8, for 28 bytes before the version fields.
        /// </summary>
        public override void SetBytes(ref BitProcessor bp)
        {
            base.SetBytes(ref bp);
            SlotNumber = (WL_CHNL_STATUS.SlotNumbers)bp.GetByte();
            CallId = bp.GetUInt32();
            CallType = (RCM_CALL_TRANSMISSION_STATUS.CallTypes)bp.GetByte();
            SourceId = bp.GetUInt32();
            TargetId = bp.GetUInt32();
            AccessCriteria = (AccessCriteriaOptions)bp.GetByte();
            CallAttributeFlags.Bytes = bp.GetBytes(1).ToArray();
            // Consumes the reserved byte so that the preamble is read from the correct position.
            bp.GetByte();   // Unused bits
            PreambleDuration = bp.GetByte();
            // Two more reserved bytes are skipped so that the CSBK arguments start at the correct
            // offset.
            bp.GetUShort16();   // Unused bits
            CsbkArguments = bp.GetBytes(8).ToArray();

            SetProtocolVersionFieldsFromBytes(bp);
        }

        public override BitProcessor GetBytes()
        {
            BitProcessor bp = base.GetBytes();
            bp.PutByte((byte)SlotNumber);
            bp.PutUInt32(CallId);
            bp.PutByte((byte)CallType);
            bp.PutUInt32(SourceId);
            bp.PutUInt32(TargetId);
            bp.PutByte((byte)AccessCriteria);
            bp.PutBytes(CallAttributeFlags.Bytes);
            // Reserved bytes are written as zeros so the layout matches what SetBytes skips.
            bp.PutByte(0);            // Unused bits
            bp.PutByte(PreambleDuration);
            bp.PutUShort16(0);            // Unused bits
            // The array must be 8 bytes long to match what SetBytes reads. Any other length would
            // move the version fields and break a round trip.
            bp.PutBytes(CsbkArguments);
            GetBytesFromProtocolVersionFields(ref bp);

            return bp;
        }

        /// <summary>
        /// The attribute flags publish their own four labelled fields in the middle of this list.
        /// The CSBK argument bytes are not published.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);

            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Slot Number", SlotNumber.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call ID", CallId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Call Type", CallType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Source ID", SourceId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Target ID", TargetId.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Access Criteria", AccessCriteria.ToString(), true);
            CallAttributeFlags.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Wireline Preamble Duration", PreambleDuration.ToString(), true);
        }

        #endregion
        #region Enumerations

        /// <summary>
        /// Only Polite (1) is named; any other byte prints as its number.
        /// </summary>
        public enum AccessCriteriaOptions
        {
            Polite = 1,
        }

        #endregion
    }
    
    /// <summary>
    /// One-byte set of call attributes: interruptible, privacy on, a 2-bit privacy type, and
    /// forwarding of private CSBKs to remote sites.
    /// </summary>
    public class CallAttributes
    {
        #region Instance Properties

        public bool VoiceCallIsInterruptible;
        public bool Privacy;
        public PrivacyTypes PrivacyType;
        public bool ForwardPrivateCsbkToRemoteSites;

        /// <summary>
        /// The bit widths are 1 + 1 + 2 + 1 spare + 1 + 2 spare = 8, so the result is one byte.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBits(1, VoiceCallIsInterruptible ? 1 : 0u);
                bp.PutBits(1, Privacy ? 1 : 0u);
                // Two bits hold the values 0 to 3, so every PrivacyTypes member, up to Enhanced =
                // 2, fits.
                bp.PutBits(2, (uint)PrivacyType);
                bp.PutBits(1, 0);   // 1-bit spare
                bp.PutBits(1, ForwardPrivateCsbkToRemoteSites ? 1 : 0u);
                bp.PutBits(2, 0);   // 2-bit spare

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value, false);
                VoiceCallIsInterruptible = bp.GetBitsAsByte(1, true) == 1;
                Privacy = bp.GetBitsAsByte(1, true) == 1;
                // A 2-bit value of 3 has no named member, so ToString in FillPacketFields shows
                // "3".
                PrivacyType = (PrivacyTypes)bp.GetBitsAsByte(2, true);
                // The spare bit has to be skipped before the forwarding bit, or every later field
                // would shift by one bit.
                bp.BitCursor += 1;          // Skip spare/reserved
                ForwardPrivateCsbkToRemoteSites = bp.GetBitsAsByte(1, true) == 1;
                bp.BitCursor += 2;          // Skip spare/reserved
            }
        }

        #endregion
        #region Constructors

        public CallAttributes(bool interruptible, bool privacy, PrivacyTypes pType, bool forwardCsbk)
        {
            VoiceCallIsInterruptible = interruptible;
            Privacy = privacy;
            PrivacyType = pType;
            ForwardPrivateCsbkToRemoteSites = forwardCsbk;
        }

        #endregion
        #region Methods

        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Attributes: Interruptible", VoiceCallIsInterruptible.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Attributes: Privacy Call", Privacy.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Attributes: Privacy Type", PrivacyType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Call Attributes: Forward CSBK To Remote Sites", ForwardPrivateCsbkToRemoteSites.ToString(), true);
        }

        #endregion
        #region Enumerations
        
        /// <summary>
        /// Clear = 0 is the value the WL_VC_CHNL_CTRL_REQUEST byte constructor uses as a
        /// placeholder before parsing.
        /// </summary>
        public enum PrivacyTypes
        {
            Clear = 0,
            Basic = 1,
            Enhanced = 2,
        }

        #endregion
    }
}
