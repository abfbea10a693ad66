/*
 * Defines the layout of a peer IP packet header and of the bit-packed sub-fields carried in such
 * packets, along with the enumerations used to read them. The IP class reads and writes a one-byte
 * opcode followed by a four-byte peer ID through a BitProcessor. Its two methods are virtual, so a
 * derived packet type can keep reading or writing after the header. Each nested struct, and the
 * CallControlInformation class, keeps its decoded values in public fields and converts them to and
 * from bytes through a Bytes property (a single Byte for CallControlInformation). All of them
 * except CallControlInformation also copy their values into a GenWatch3DataPacket's decoder fields
 * through FillPacketFields. Every layout here is positional, so encoding and decoding must keep
 * the same field order.
 */
using System;
using System.Linq;
using System.Text;
using Genesis;
using GenWatchPacketClasses;
using GenEnumerationLib;
using GenWatchTools;
using GenWatchHelper;

namespace GW_Trbo
{
    /// <summary>
    /// Common packet header: one opcode byte followed by a four-byte peer ID, read by SetBytes and
    /// written by GetBytes in that same order.
    /// </summary>
    public class IP
    {
        private const uint ALL_CALL = 0xFFFFFF;

        /// <summary>
        /// First header byte. GetBytes casts it to byte, and every named Opcodes value, the largest
        /// being 0xC1, fits in one byte.
        /// </summary>
        public Opcodes i_opcode;
        /// <summary>
        /// i_peerID reads and writes through this object, so it must not be null. Both constructors
        /// create one.
        /// </summary>
        public PeerIDField PeerID;

        /// <summary>
        /// Forwards to PeerID.PeerID so callers can work with the peer ID as a plain uint, while
        /// PeerID.Bytes gives the four-byte wire form.
        /// </summary>
        public uint i_peerID
        {
            get
            {
                return PeerID.PeerID;
            }
            set
            {
                PeerID.PeerID = value;
            }
        }

        /// <summary>
        /// The opcode starts at 0, which no named Opcodes member has. Until SetBytes runs or
        /// i_opcode is assigned, GetBytes writes an opcode byte of 0.
        /// </summary>
        public IP()
        {
            i_opcode = 0;
            PeerID = new PeerIDField();
        }

        /// <summary>
        /// Builds a header ready for GetBytes. The id is handed straight to PeerIDField, and the
        /// opcode is not checked.
        /// </summary>
        public IP(Opcodes op, uint id)
        {
            i_opcode = op;
            PeerID = new PeerIDField(id);
        }

        /// <summary>
        /// Reads five bytes from the current position of bp: one opcode byte, then four bytes for
        /// the peer ID. Afterwards the cursor sits just past the header, where an override or the
        /// caller continues. An unknown opcode byte is cast to Opcodes as it is, with no check.
        /// </summary>
        public virtual void SetBytes(ref BitProcessor bp)
        {
            i_opcode = (Opcodes)bp.GetByte();
            PeerID.Bytes = bp.GetBytes(4).ToArray();
        }

        /// <summary>
        /// Writes the header into a new BitProcessor in the same order SetBytes reads it, so the
        /// two round-trip. An override can append its own fields to the processor returned here.
        /// </summary>
        public virtual BitProcessor GetBytes()
        {
            BitProcessor bp = new BitProcessor(false);

            bp.PutByte((byte)i_opcode);
            bp.PutBytes(PeerID.Bytes);

            return bp;
        }

        /// <summary>
        /// Opcode values are fixed wire numbers. Several are derived from a base member, so
        /// changing that base moves every member built on it.
        /// </summary>
        public enum Opcodes
        {
            IP_CALL_ALERT_RESP                    = 0x04,
            IP_COMMON_CSBK_RESP                    = 0x05,
            IP_PVT_CALL_RESP                    = 0x06,
            IP_EMRG_ALRM_REQ                    = 0x07,
            IP_EMRG_ALRM_RESP                    = 0x08,
            IP_RAD_MON_RESP                      = 0x0A,
            IP_EXT_FNCT_RESP                     = 0x0C,
            /* IP Messaging Packets */
            LE_DIGITALVOTING_MAP_BROADCAST       = 0x33,    // Digital Voting Funcionality - NOT SUPPORTED(AE.PR.CPR.53)
            IP_CALL_TRANSMISSION_STATUS          = 0x61,    // IP Call Transmission Status
            /// <summary>
            /// Derived values: 0x61 + 1 = 0x62 for this member, and 0x61 + 2 = 0x63 for
            /// IP_REPEATER_BLOCKED_INDICATION.
            /// </summary>
            IP_CALL_CONTROL_NOTIFICATION         = (IP_CALL_TRANSMISSION_STATUS + 1), // IP Call Control Notification
            IP_REPEATER_BLOCKED_INDICATION       = (IP_CALL_TRANSMISSION_STATUS + 2), // IP Repeater Blocked Indication
            IP_XCMP_XNL_DATA                     = 0x70,    // IP XCMP_XNL_DATA
            IP_GRP_VOICE_CALL                    = 0x80,    // AE.PR.CPR.1 - AE.PR.CPR.13
            IP_PVT_VOICE_CALL                    = 0x81,    // AE.PR.CPR.1 - AE.PR.CPR.13
            IP_GRP_DATA_CALL                     = 0x83,    // AE.PR.CPR.1 - AE.PR.CPR.13
            IP_PVT_DATA_CALL                     = 0x84,    // AE.PR.CPR.1 - AE.PR.CPR.13
            IP_ALL_SITE_WAKEUP                   = 0x85,    // AE.PR.CPR.14 - AE.PR.CPR.17 / AE.PR.CPR.29
            // Link Establishment Protocol Packets 
            LE_MASTER_REGISTRATION_REQUEST       = 0x90,    // Multisite Operation
            LE_MASTER_REGISTRATION_RESPONSE      = 0x91,    // Multisite Operation
            /// <summary>
            /// The link-establishment opcodes are offsets from LE_MASTER_REGISTRATION_REQUEST: +2
            /// gives 0x92, and so on through +11, which gives 0x9B for LE_DEREGISTRATION_RESPONSE.
            /// </summary>
            LE_NOTIFICATION_MAP_REQUEST          = (LE_MASTER_REGISTRATION_REQUEST + 2),    // Multisite Operation
            LE_NOTIFICATION_MAP_BROADCAST        = (LE_MASTER_REGISTRATION_REQUEST + 3),    // Multisite Operation
            LE_PEER_REGISTRATION_REQUEST         = (LE_MASTER_REGISTRATION_REQUEST + 4),    // Multisite Operation
            LE_PEER_REGISTRATION_RESPONSE        = (LE_MASTER_REGISTRATION_REQUEST + 5),    // Multisite Operation
            LE_MASTER_KEEP_ALIVE_REQUEST         = (LE_MASTER_REGISTRATION_REQUEST + 6),    // Multisite Operation
            LE_MASTER_KEEP_ALIVE_RESPONSE        = (LE_MASTER_REGISTRATION_REQUEST + 7),    // Multisite Operation
            LE_PEER_KEEP_ALIVE_REQUEST           = (LE_MASTER_REGISTRATION_REQUEST + 8),    // Multisite Operation
            LE_PEER_KEEP_ALIVE_RESPONSE          = (LE_MASTER_REGISTRATION_REQUEST + 9),    // Multisite Operation
            LE_DEREGISTRATION_REQUEST            = (LE_MASTER_REGISTRATION_REQUEST + 10),    // Multisite Operation
            LE_DEREGISTRATION_RESPONSE           = (LE_MASTER_REGISTRATION_REQUEST + 11),    // AE.PR.CPD.2 Multisite Operation - NOT SUPPORTED
            // Capacity Plus Packets
            CALL_CONTROL                         = 0xB2,    // CALL_CONTROL
            CP_STATUS_BROADCAST                  = 0xC1,    // Capacity Plus
        }

        /// <summary>
        /// Peer services bit field. The public flags are decoded views of the private mask
        /// services, and Bytes returns that mask, not the flags. Only the constructor and the Bytes
        /// setter rebuild the mask, so assigning a flag afterwards changes FillPacketFields and the
        /// VoiceCapable properties but not Bytes. The bit positions match the PeerServices enum.
        /// </summary>
        public struct PeerService
        {
            public bool Master;
            public bool Voice;
            public bool Data;
            public bool Auth;
            public bool Slave;
            public bool XnlMaster;
            public bool XnlConn;
            public bool Slot1CapacityPlusTrunked;
            public bool Slot1CapacityPlusDataRevert;
            public bool Slot2CapacityPlusTrunked;
            public bool Slot2CapacityPlusDataRevert;
            public bool SystemController;
            public bool RemoteThirdPartyApplication;
            public bool RepeaterCallMonitoring;
            public bool CSBKCall;
            public bool VirtualPeer;
            public bool Slot1PhoneGateway;
            public bool Slot2PhoneGateway;
            public bool Mnis;
            /// <summary>
            /// Held in two mask bits: value bit 1 maps to 0x1000000 and value bit 2 maps to
            /// 0x2000000.
            /// </summary>
            public MnisStatuses MnisStatus;
            public bool CsbkCfsEnabled;
            public bool WirelineServiceEnabledSlot1;
            public bool WirelineServiceEnabledSlot2;
            public bool DataCfsEnabled;
            public bool DigitalVotingEnabled; // NOT SUPPORTED(AE.PR.CPR.53)

            /// <summary>
            /// When either Capacity Plus bit is set for slot 1, the trunked bit alone decides.
            /// Otherwise the general Voice flag decides. Example: trunked false, data revert true,
            /// Voice true gives false. If both slot bits are false and Voice is true, the result is
            /// true.
            /// </summary>
            public bool Slot1VoiceCapable
            {
                get
                {
                    return Slot1CapacityPlusTrunked || Slot1CapacityPlusDataRevert ? Slot1CapacityPlusTrunked : Voice;
                }
            }

            public bool Slot2VoiceCapable
            {
                get
                {
                    return Slot2CapacityPlusTrunked || Slot2CapacityPlusDataRevert ? Slot2CapacityPlusTrunked : Voice;
                }
            }
            
            /// <summary>
            /// Raw 32-bit services mask that Bytes writes out. A default-constructed struct has 0
            /// here, so Bytes yields all-zero flags.
            /// </summary>
            private uint services;

            /// <summary>
            /// The 25 arguments are positional and mostly bool, so swapping two compiles without
            /// error and quietly moves a flag to another bit.
            /// </summary>
            public PeerService(bool pMaster, bool voice, bool data, bool auth, bool slave, bool xnlMaster, bool xnlConn, bool slot1CapacityPlusTrunked, bool slot1CapacityPlusDataRevert, bool slot2CapacityPlusTrunked, bool slot2CapacityPlusDataRevert, bool systemController, bool thirdPartyApp, bool repeaterCallMonitoring, bool csbkCall, bool virtualPeer, bool slot1Phone, bool slot2Phone, bool mnis, MnisStatuses mnisStatus, bool csbkCfs, bool wirelineSlot1, bool wirelineSlot2, bool dataCfs, bool voting)
            {
                Master = pMaster;
                Voice = voice;
                Data = data;
                Auth = auth;
                Slave = slave;
                XnlMaster = xnlMaster;
                XnlConn = xnlConn;
                Slot1CapacityPlusTrunked = slot1CapacityPlusTrunked;
                Slot1CapacityPlusDataRevert = slot1CapacityPlusDataRevert;
                Slot2CapacityPlusTrunked = slot2CapacityPlusTrunked;
                Slot2CapacityPlusDataRevert = slot2CapacityPlusDataRevert;
                SystemController = systemController;
                RemoteThirdPartyApplication = thirdPartyApp;
                RepeaterCallMonitoring = repeaterCallMonitoring;
                CSBKCall = csbkCall;
                VirtualPeer = virtualPeer;
                Slot1PhoneGateway = slot1Phone;
                Slot2PhoneGateway = slot2Phone;
                Mnis = mnis;
                MnisStatus = mnisStatus;
                CsbkCfsEnabled = csbkCfs;
                WirelineServiceEnabledSlot1 = wirelineSlot1;
                WirelineServiceEnabledSlot2 = wirelineSlot2;
                DataCfsEnabled = dataCfs;
                DigitalVotingEnabled = voting;

                // Splits MnisStatus into its two low bits. FaultCondition (1) sets only the LSB,
                // giving 0x1000000. A value of 3 would set both bits, giving 0x3000000.
                bool mnisLSBit = (MnisStatus & MnisStatuses.FaultCondition) == MnisStatuses.FaultCondition;
                bool mnisMSBit = (MnisStatus & (MnisStatuses)0x2) == (MnisStatuses)0x2;

                // Mask starts from zero, so only the flags passed in below end up set.
                services = 0;

                // When the flag is true, the inner "services |=" sets the bit and also yields the
                // new mask, so the outer assignment stores the same value. Example: voice and data
                // alone give 0x04 | 0x08 = 0x0C.
                services = xnlConn ? services |= 0x80 : services;
                services = xnlMaster ? services |= 0x40 : services;
                services = slave ? services |= 0x20 : services;
                services = auth ? services |= 0x10 : services;
                services = data ? services |= 0x08 : services;
                services = voice ? services |= 0x04 : services;
                services = pMaster ? services |= 0x01 : services;
                // The Capacity Plus slot bits take the second byte, 0x100 through 0x800, in the
                // order slot 1 trunked, slot 1 data revert, slot 2 trunked, slot 2 data revert.
                services = slot1CapacityPlusTrunked ? services |= 0x100 : services;
                services = slot1CapacityPlusDataRevert ? services |= 0x200 : services;
                services = slot2CapacityPlusTrunked ? services |= 0x400 : services;
                services = slot2CapacityPlusDataRevert ? services |= 0x800 : services;
                services = systemController ? services |= 0x1000 : services;
                services = thirdPartyApp ? services |= 0x2000 : services;
                services = repeaterCallMonitoring ? services |= 0x4000 : services;
                services = csbkCall ? services |= 0x8000 : services;
                // Bits 0x02, 0x10000, 0x20000, 0x200000, 0x400000 and 0x80000000 are never set by
                // this constructor.
                services = virtualPeer ? services |= 0x40000 : services;
                services = slot1Phone ? services |= 0x80000 : services;
                services = slot2Phone ? services |= 0x100000 : services;
                services = mnis ? services |= 0x800000 : services;
                services = mnisLSBit ? services |= 0x1000000 : services;
                services = mnisMSBit ? services |= 0x2000000 : services;
                services = csbkCfs ? services |= 0x4000000 : services;
                services = wirelineSlot1 ? services |= 0x8000000 : services;
                services = wirelineSlot2 ? services |= 0x10000000 : services;
                services = dataCfs ? services |= 0x20000000 : services;
                services = voting ? services |= 0x40000000 : services;
            }

            /// <summary>
            /// Wire form of the services mask. The setter decodes every flag from the mask, and the
            /// getter writes the mask back out.
            /// </summary>
            public byte[] Bytes
            {
                set
                {
                    // Accepts a two-byte or a four-byte services field. A two-byte value fills
                    // only the low 16 bits, so every flag from 0x10000 up decodes as false. Input
                    // of any other length leaves services as it was, and the flags are decoded
                    // again from that older mask.
                    BitProcessor bp = new BitProcessor(value, false);

                    if (bp.ByteList.Count == 2)
                    {
                        this.services = bp.GetUShort16();
                    }
                    else if (bp.ByteList.Count == 4)
                    {
                        this.services = bp.GetUInt32();
                    }

                    // Only bits that have a field are decoded. services keeps any other received
                    // bits, and the getter writes them back, so a four-byte value round-trips with
                    // all 32 bits intact.
                    this.Master = (services & 0x01) == 0x01;
                    this.Voice = (services & 0x04) == 0x04;
                    this.Data = (services & 0x08) == 0x08;
                    this.Auth = (services & 0x10) == 0x10;
                    this.Slave = (services & 0x20) == 0x20;
                    this.XnlMaster = (services & 0x40) == 0x40;
                    this.XnlConn = (services & 0x80) == 0x80;
                    this.Slot1CapacityPlusTrunked = (services & 0x100) == 0x100;
                    this.Slot1CapacityPlusDataRevert = (services & 0x200) == 0x200;
                    this.Slot2CapacityPlusTrunked = (services & 0x400) == 0x400;
                    this.Slot2CapacityPlusDataRevert = (services & 0x800) == 0x800;
                    this.SystemController = (services & 0x1000) == 0x1000;
                    this.RemoteThirdPartyApplication = (services & 0x2000) == 0x2000;
                    this.RepeaterCallMonitoring = (services & 0x4000) == 0x4000;
                    this.CSBKCall = (services & 0x8000) == 0x8000;
                    this.VirtualPeer = (services & 0x40000) == 0x40000;
                    this.Slot1PhoneGateway = (services & 0x80000) == 0x80000;
                    this.Slot2PhoneGateway = (services & 0x100000) == 0x100000;
                    this.Mnis = (services & 0x800000) == 0x800000;

                    // Rebuilds MnisStatus from its two mask bits. Example: 0x3000000 gives 1 + 2 =
                    // 3, which has no named MnisStatuses member, so ToString prints "3".
                    int lsb = (services & 0x1000000) == 0x1000000 ? 0x1 : 0x0;
                    int msb = (services & 0x2000000) == 0x2000000 ? 0x2 : 0x0;

                    this.MnisStatus = (MnisStatuses)(lsb + msb);
                    
                    this.CsbkCfsEnabled = (services & 0x4000000) == 0x4000000;
                    this.WirelineServiceEnabledSlot1 = (services & 0x8000000) == 0x8000000;
                    this.WirelineServiceEnabledSlot2 = (services & 0x10000000) == 0x10000000;
                    this.DataCfsEnabled = (services & 0x20000000) == 0x20000000;
                    this.DigitalVotingEnabled = (services & 0x40000000) == 0x40000000;
                }
                // Always writes the four-byte form through PutUInt32, even when the value was set
                // from two bytes. In that case the upper 16 bits come out as zero.
                get
                {
                    BitProcessor bp = new BitProcessor(false);
                    bp.PutUInt32(this.services);

                    return bp.ByteList.ToArray();
                }
            }

            /// <summary>
            /// Reads the public flags, not the mask, so any flag assigned after decoding shows here
            /// even though Bytes does not reflect it.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Master", this.Master.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slave", this.Slave.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Voice", this.Voice.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Data", this.Data.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Data Revert", this.Slot1CapacityPlusDataRevert.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Data Revert", this.Slot2CapacityPlusDataRevert.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Trunked", this.Slot1CapacityPlusTrunked.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Trunked", this.Slot2CapacityPlusTrunked.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: XNL Master", this.XnlMaster.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: System Controller", this.SystemController.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Remote Third Party Application", this.RemoteThirdPartyApplication.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Repeater Call Monitoring", this.RepeaterCallMonitoring.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: CSBK", this.CSBKCall.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Virtual Peer", this.VirtualPeer.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Phone Gateway", this.Slot1PhoneGateway.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Phone Gateway", this.Slot2PhoneGateway.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: MNIS", this.Mnis.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: MNIS Status", this.MnisStatus.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: CSBK CFS Enabled", this.CsbkCfsEnabled.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Wireline Service Enabled (Slot 1)", this.WirelineServiceEnabledSlot1.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Wireline Service Enabled (Slot 2)", this.WirelineServiceEnabledSlot2.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Data CFS Enabled", this.DataCfsEnabled.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Digital Voting Enabled", this.DigitalVotingEnabled.ToString(), true);
            }
        }

        /// <summary>
        /// Values 0 to 2. Stored in the two-bit CurrentMode field of PeerMode, so the raw value 3
        /// decodes to an unnamed member.
        /// </summary>
        public enum SignalingModes
        {
            NoRFSupport,
            AnalogMode,
            DigitalMode
        }

        public enum PeerModes
        {
            Slot2Assignment1,
            Slot2Assignment2,
            Slot1Assignment1,
            Slot1Assignment2,
            CurrentSignalingMode1,
            CurrentSignalingMode2,
            PeerStatus1,
            PeerStatus2
        }

        /// <summary>
        /// Peer mode packed into one byte as four two-bit fields, in the order Slot2, Slot1,
        /// current mode, status. Bytes writes and reads them in that same order.
        /// </summary>
        public struct PeerMode
        {
            public SlotAssignments Slot2Assignment;
            public SlotAssignments Slot1Assignment;
            public SignalingModes CurrentMode;
            public PeerStatuses Status;

            public PeerMode(SlotAssignments Slot2, SlotAssignments Slot1, SignalingModes current, PeerStatuses status)
            {
                this.Slot2Assignment = Slot2;
                this.Slot1Assignment = Slot1;
                this.CurrentMode = current;
                this.Status = status;
            }

            /// <summary>
            /// Wire form of the four mode fields. The getter packs them, and the setter unpacks
            /// them in the same order.
            /// </summary>
            public byte[] Bytes
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    // Each field takes exactly two bits, and 4 × 2 = 8, so the getter returns a
                    // single byte. A value above 3 would not fit its two-bit slot.
                    bp.PutBits(2, (uint)this.Slot2Assignment);
                    bp.PutBits(2, (uint)this.Slot1Assignment);
                    bp.PutBits(2, (uint)this.CurrentMode);
                    bp.PutBits(2, (uint)this.Status);

                    return bp.ByteList.ToArray();
                }
                set
                {
                    // Reads only the first eight bits of the input. SlotAssignments and
                    // SignalingModes name only 0 to 2, so a raw 3 in those slots becomes an
                    // unnamed member.
                    BitProcessor bp = new BitProcessor(value, false);

                    this.Slot2Assignment = (SlotAssignments)bp.GetByteFromNextBits(2);
                    this.Slot1Assignment = (SlotAssignments)bp.GetByteFromNextBits(2);
                    this.CurrentMode = (SignalingModes)bp.GetByteFromNextBits(2);
                    this.Status = (PeerStatuses)bp.GetByteFromNextBits(2);
                }
            }

            /// <summary>
            /// Slot assignments are shown through GWEnumerations.StringValueOf, and mode and status
            /// through ToString.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Current Mode", this.CurrentMode.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Status", this.Status.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 1 Assignment", GWEnumerations.StringValueOf(this.Slot1Assignment), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 2 Assignment", GWEnumerations.StringValueOf(this.Slot2Assignment), true);
            }
        }

        /// <summary>
        /// Version 3 peer mode packed into two bytes. Byte one holds the device flags plus two
        /// reserved bits. Byte two holds the two LCP slot assignments, the status, and two
        /// single-bit flags. Unlike PeerService, there is no separate mask: Bytes reads the public
        /// fields directly.
        /// </summary>
        public struct PeerModeV3
        {
            public SlotAssignmentsLCP Slot2Assignment;
            public SlotAssignmentsLCP Slot1Assignment;
            public PeerStatuses Status;
            public bool PrimaryMasterPeer;
            public bool ThirdPartyApplication;
            public bool XnlSlaveDevice;
            public bool XnlMasterDevice;
            public bool LcpSitePeer;
            public bool NoLinkEstablishmentWithDataRevert;
            public bool Mnis;
            public bool DigitalVotingEnabled;

            public PeerModeV3(SlotAssignmentsLCP Slot2, SlotAssignmentsLCP Slot1, PeerStatuses status, bool primaryMaster, bool app, bool xnlSlave, bool XnlMaster, bool lcpSitePeer, bool mnis, bool digitalVoting, bool noDataRevertLe)
            {
                this.Slot2Assignment = Slot2;
                this.Slot1Assignment = Slot1;
                this.Status = status;
                this.PrimaryMasterPeer = primaryMaster;
                this.ThirdPartyApplication = app;
                this.XnlSlaveDevice = xnlSlave;
                this.XnlMasterDevice = XnlMaster;
                this.LcpSitePeer = lcpSitePeer;
                this.NoLinkEstablishmentWithDataRevert = noDataRevertLe;
                this.Mnis = mnis;
                this.DigitalVotingEnabled = digitalVoting;
            }

            /// <summary>
            /// Wire form of the two-byte layout. The getter writes the fields in order, and the
            /// setter reads them back in the same order.
            /// </summary>
            public byte[] Bytes
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    // First byte: three single bits, two reserved bits, then three more single
                    // bits, which makes 8.
                    bp.PutBit((byte)(this.XnlSlaveDevice ? 0x1 : 0x0));
                    bp.PutBit((byte)(this.XnlMasterDevice ? 0x1 : 0x0));
                    bp.PutBit((byte)(this.LcpSitePeer ? 0x1 : 0x0));
                    // Writing the reserved bits as zero keeps the second-byte fields starting at
                    // bit 8.
                    bp.PutBits(2, 0x0); // Future Extensions
                    bp.PutBit((byte)(this.NoLinkEstablishmentWithDataRevert ? 0x1 : 0x0));
                    bp.PutBit((byte)(this.Mnis ? 0x1 : 0x0));
                    bp.PutBit((byte)(this.DigitalVotingEnabled ? 0x1 : 0x0));

                    // Second byte: three two-bit fields plus two single bits, which makes 8.
                    // SlotAssignmentsLCP and PeerStatuses each have four members, so two bits hold
                    // any of their values.
                    bp.PutBits(2, (uint)this.Slot2Assignment);
                    bp.PutBits(2, (uint)this.Slot1Assignment);
                    bp.PutBits(2, (uint)this.Status);

                    bp.PutBit((byte)(this.PrimaryMasterPeer ? 0x1 : 0x0));
                    bp.PutBit((byte)(this.ThirdPartyApplication ? 0x1 : 0x0));

                    return bp.ByteList.ToArray();
                }
                set
                {
                    // Must mirror the getter field for field, because every position depends on
                    // the widths read before it.
                    BitProcessor bp = new BitProcessor(value, false);

                    this.XnlSlaveDevice = (bp.GetBitsAsByte(1, true) == 0x1);
                    this.XnlMasterDevice = (bp.GetBitsAsByte(1, true) == 0x1);
                    this.LcpSitePeer = (bp.GetBitsAsByte(1, true) == 0x1);
                    // The reserved bits are read and thrown away, but the read must stay. Without
                    // it, every later field would shift by two bits.
                    bp.GetBitsAsByte(2, true); // Future Extensions
                    this.NoLinkEstablishmentWithDataRevert = (bp.GetBitsAsByte(1, true) == 0x1);
                    this.Mnis = (bp.GetBitsAsByte(1, true) == 0x1);
                    this.DigitalVotingEnabled = (bp.GetBitsAsByte(1, true) == 0x1);


                    // Slot 2 comes before slot 1, as in the getter, so a raw value of 0b01_10 in
                    // these four bits gives Slot2 = LCPTrunkedChannel and Slot1 =
                    // LCPLocalDataRevertChannel.
                    this.Slot2Assignment = (SlotAssignmentsLCP)bp.GetByteFromNextBits(2);
                    this.Slot1Assignment = (SlotAssignmentsLCP)bp.GetByteFromNextBits(2);
                    this.Status = (PeerStatuses)bp.GetByteFromNextBits(2);

                    this.PrimaryMasterPeer = (bp.GetBitsAsByte(1, true) == 0x1);
                    this.ThirdPartyApplication = (bp.GetBitsAsByte(1, true) == 0x1);
                }
            }

            /// <summary>
            /// Several values go under the same "Peer Services:" keys that PeerService uses. For
            /// example, PrimaryMasterPeer is written as "Peer Services: Master" and XnlSlaveDevice
            /// as "Peer Services: Slave", so both layouts fill one set of keys.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Status", this.Status.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 1 Assignment", GWEnumerations.StringValueOf(this.Slot1Assignment), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 2 Assignment", GWEnumerations.StringValueOf(this.Slot2Assignment), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Master", this.PrimaryMasterPeer.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Remote Third Party Application", this.ThirdPartyApplication.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slave", this.XnlSlaveDevice.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: XNL Master", this.XnlMasterDevice.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: LCP Site Peer", this.LcpSitePeer.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: No Link Establishment With Data Revert", this.NoLinkEstablishmentWithDataRevert.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: MNIS", this.Mnis.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Digital Voting Enabled", this.DigitalVotingEnabled.ToString(), true);
            }
        }

        /// <summary>
        /// Version 3 services bit field. It uses the same private-mask scheme as PeerService but
        /// with the PeerServicesV3 bit positions. It has no Capacity Plus slot flags, so both
        /// VoiceCapable properties simply return Voice.
        /// </summary>
        public struct PeerServiceV3
        {
            public bool Voice;
            public bool Data;
            public bool CSBKCall;
            public bool RepeaterCallMonitoring;
            public bool Auth;
            public bool XnlConn;
            public bool Slot1PhoneGateway;
            public bool Slot2PhoneGateway;
            public MnisStatuses MnisStatus;
            public bool CsbkCfsEnabled;
            public bool WirelineServiceEnabledSlot1;
            public bool WirelineServiceEnabledSlot2;
            public bool DataCfsEnabled;

            public bool Slot1VoiceCapable
            {
                get
                {
                    return Voice;
                }
            }

            public bool Slot2VoiceCapable
            {
                get
                {
                    return Voice;
                }
            }

            /// <summary>
            /// Raw mask that Bytes writes. As in PeerService, it changes only in the constructor
            /// and the Bytes setter, not when a public field is assigned.
            /// </summary>
            private uint services;

            /// <summary>
            /// MnisStatus bits go to 0x200 and 0x400 here, and the constructor never sets bit
            /// 0x100.
            /// </summary>
            public PeerServiceV3(bool voice, bool data, bool csbkCall, bool repeaterCallMonitoring, bool auth, bool xnlConn, bool slot1Phone, bool slot2Phone, MnisStatuses mnisStatus, bool csbkCfs, bool wirelineSlot1, bool wirelineSlot2, bool dataCfs)
            {
                Voice = voice;
                Data = data;
                CSBKCall = csbkCall;
                RepeaterCallMonitoring = repeaterCallMonitoring;
                Auth = auth;
                XnlConn = xnlConn;
                Slot1PhoneGateway = slot1Phone;
                Slot2PhoneGateway = slot2Phone;
                MnisStatus = mnisStatus;
                CsbkCfsEnabled = csbkCfs;
                WirelineServiceEnabledSlot1 = wirelineSlot1;
                WirelineServiceEnabledSlot2 = wirelineSlot2;
                DataCfsEnabled = dataCfs;

                bool mnisLSBit = (MnisStatus & MnisStatuses.FaultCondition) == MnisStatuses.FaultCondition;
                bool mnisMSBit = (MnisStatus & (MnisStatuses)0x2) == (MnisStatuses)0x2;

                services = 0;

                // Same OR-and-assign pattern as PeerService. Example: voice and csbkCall alone
                // give 0x01 | 0x04 = 0x05.
                services = xnlConn ? services |= 0x20 : services;
                services = auth ? services |= 0x10 : services;
                services = data ? services |= 0x02 : services;
                services = voice ? services |= 0x01 : services;
                services = repeaterCallMonitoring ? services |= 0x8 : services;
                services = csbkCall ? services |= 0x4 : services;
                services = slot1Phone ? services |= 0x40 : services;
                services = slot2Phone ? services |= 0x80 : services;
                services = mnisLSBit ? services |= 0x200 : services;
                services = mnisMSBit ? services |= 0x400 : services;
                services = csbkCfs ? services |= 0x800 : services;
                services = wirelineSlot1 ? services |= 0x1000 : services;
                services = wirelineSlot2 ? services |= 0x2000 : services;
                services = dataCfs ? services |= 0x4000 : services;
            }

            /// <summary>
            /// Wire form of the version 3 mask. The getter writes the mask as is, and the setter
            /// decodes every flag from it.
            /// </summary>
            public byte[] Bytes
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    bp.PutUInt32(this.services);

                    return bp.ByteList.ToArray();
                }
                set
                {
                    BitProcessor bp = new BitProcessor(value, false);

                    // Always reads a 32-bit value. Unlike PeerService, there is no two-byte form
                    // here.
                    this.services = bp.GetUInt32();

                    this.Voice = (services & 0x01) == 0x01;
                    this.Data = (services & 0x02) == 0x02;
                    this.Auth = (services & 0x10) == 0x10;
                    this.XnlConn = (services & 0x20) == 0x20;
                    this.RepeaterCallMonitoring = (services & 0x8) == 0x8;
                    this.CSBKCall = (services & 0x4) == 0x4;
                    this.Slot1PhoneGateway = (services & 0x40) == 0x40;
                    this.Slot2PhoneGateway = (services & 0x80) == 0x80;

                    // Example: a mask containing 0x600 gives 1 + 2 = 3, an unnamed MnisStatuses
                    // value.
                    int lsb = (services & 0x200) == 0x200 ? 0x1 : 0x0;
                    int msb = (services & 0x400) == 0x400 ? 0x2 : 0x0;

                    this.MnisStatus = (MnisStatuses)(lsb + msb);

                    this.CsbkCfsEnabled = (services & 0x800) == 0x800;
                    this.WirelineServiceEnabledSlot1 = (services & 0x1000) == 0x1000;
                    this.WirelineServiceEnabledSlot2 = (services & 0x2000) == 0x2000;
                    this.DataCfsEnabled = (services & 0x4000) == 0x4000;
                }
            }

            /// <summary>
            /// Like PeerService.FillPacketFields, this reads the public flags rather than the mask.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Voice", this.Voice.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Data", this.Data.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: CSBK", this.CSBKCall.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Repeater Call Monitoring", this.RepeaterCallMonitoring.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Phone Gateway", this.Slot1PhoneGateway.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Phone Gateway", this.Slot2PhoneGateway.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: MNIS Status", this.MnisStatus.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: CSBK CFS Enabled", this.CsbkCfsEnabled.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Wireline Service Enabled (Slot 1)", this.WirelineServiceEnabledSlot1.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Wireline Service Enabled (Slot 2)", this.WirelineServiceEnabledSlot2.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Data CFS Enabled", this.DataCfsEnabled.ToString(), true);
            }
        }

        /// <summary>
        /// Call control flags packed into the low-order half of one byte: four zero bits, then
        /// Phone, ChannelNumber, LastPacket and Secure, one bit each.
        /// </summary>
        public class CallControlInformation
        {
            public bool Secure;
            public bool LastPacket;
            public byte ChannelNumber;
            public bool Phone;

            public CallControlInformation(bool secure, bool lastPacket, byte chanNumber, bool phone)
            {
                this.Secure = secure;
                this.LastPacket = lastPacket;
                this.ChannelNumber = chanNumber;
                this.Phone = phone;
            }

            /// <summary>
            /// Single-byte wire form. The getter packs the four one-bit fields, and the setter
            /// reads them back from the same positions.
            /// </summary>
            public byte Byte
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    // The four padding bits come first, so the four one-bit fields fill out the
                    // byte and ByteList[0] holds all of them.
                    bp.PutBits(4, 0x0);
                    bp.PutBit((byte)(this.Phone ? 0x01 : 0x00));
                    // ChannelNumber is written with PutBit like the flags, and the setter reads it
                    // back as one bit, so after decoding it is always 0 or 1.
                    bp.PutBit(ChannelNumber);
                    bp.PutBit((byte)(this.LastPacket ? 0x01 : 0x00));
                    bp.PutBit((byte)(this.Secure ? 0x01 : 0x00));

                    return bp.ByteList[0];
                }
                set
                {
                    // Puts the given byte into a new processor and rewinds it with ResetCursors,
                    // so reading starts at the byte's first bit rather than after the write.
                    BitProcessor bp = new BitProcessor(false);

                    bp.PutByte(value);
                    bp.ResetCursors();

                    // Skips the four padding bits that the getter writes as zero, so Phone is read
                    // from the same position the getter put it in.
                    bp.SetBitCursor(4);

                    this.Phone = (bp.GetByteFromNextBits(1) == 0x1);
                    this.ChannelNumber = bp.GetByteFromNextBits(1);
                    this.LastPacket = (bp.GetByteFromNextBits(1) == 0x1);
                    this.Secure = (bp.GetByteFromNextBits(1) == 0x1);
                }
            }
        }

        /// <summary>
        /// R1_5 through R2_3 take the implicit values 0 to 5, and each description begins with that
        /// number. Inserting a member among them would renumber the ones after it and leave those
        /// descriptions wrong.
        /// </summary>
        public enum FirmwareVersion
        {
            [System.ComponentModel.Description("0 (R1.5 or earlier)")]
            R1_5,
            [System.ComponentModel.Description("1 (R1.6)")]
            R1_6,
            [System.ComponentModel.Description("2 (R1.7, R1.8 or R1.9)")]
            R1_7,
            [System.ComponentModel.Description("3 (R1.9A)")]
            R1_9A,
            [System.ComponentModel.Description("4 (R2.2)")]
            R2_2,
            [System.ComponentModel.Description("5 (R2.3)")]
            R2_3,
            // Build2 and Build28 are compared against by Peer; their values are not known from the code.
            Build2 = 0x100,
            Build28 = 0x101,
        }

        /// <summary>
        /// Only 0 and 1 are named. The two-bit decoding in PeerService and PeerServiceV3 can also
        /// produce 2 or 3.
        /// </summary>
        public enum MnisStatuses
        {
            Normal,
            FaultCondition
        }

        /// <summary>
        /// Bit values mirror the positions that PeerService's constructor and Bytes setter use, but
        /// the struct does not refer to this enum. A bit moved here must be moved there as well.
        /// </summary>
        [Flags]
        public enum PeerServices
        {
            PrimaryIntermediary = 0x01,
            SecondaryIntermediary = 0x02,
            VoiceCall = 0x04,
            DataCall = 0x08,
            PacketAuthentication = 0x10,
            XNLSlaveDevice = 0x20,
            XNLMasterDevice = 0x40,
            XNLMasterConnectionStatus = 0x80,
            Slot1CapacityPlusTrunked = 0x100,
            Slot1CapacityPlusDataRevert = 0x200,
            Slot2CapacityPlusTrunked = 0x400,
            Slot2CapacityPlusDataRevert = 0x800,
            SystemController = 0x1000,
            RemoteThirdPartyApplication = 0x2000,
            RepeaterCallMonitoring = 0x4000,
            CSBKCall = 0x8000,
            VirtualPeer = 0x40000,
            Slot1PhoneGateway = 0x80000,
            Slot2PhoneGateway = 0x100000,
            MNIS = 0x800000,
            MNISStatusLSB = 0x1000000,
            MNISStatusMSB = 0x2000000,
            CsbkCfsEnabled = 0x4000000,
            WirelineServiceEnabledSlot1 = 0x8000000,
            WirelineServiceEnabledSlot2 = 0x10000000,
            DataCfsEnabled = 0x20000000,
            DigitalVoting = 0x40000000
        }

        /// <summary>
        /// Mirrors the mask layout of PeerServiceV3, including the unused gap at 0x100. The struct
        /// does not refer to this enum either.
        /// </summary>
        [Flags]
        public enum PeerServicesV3
        {
            VoiceCall = 0x01,
            DataCall = 0x02,
            CSBKCall = 0x04,
            RepeaterCallMonitoring = 0x08,
            PacketAuthentication = 0x10,
            XNLMasterConnectionStatus = 0x20,
            Slot1PhoneGateway = 0x40,
            Slot2PhoneGateway = 0x80,
            MNISStatusLSB = 0x200,
            MNISStatusMSB = 0x400,
            CsbkCfsEnabled = 0x800,
            WirelineServiceEnabledSlot1 = 0x1000,
            WirelineServiceEnabledSlot2 = 0x2000,
            DataCfsEnabled = 0x4000
        }

        /// <summary>
        /// Values 0 to 2. The descriptions hold shorter display text for the member names.
        /// </summary>
        public enum SlotAssignments
        {
            [System.ComponentModel.Description("No Call Support")]
            NoCallSupport,
            [System.ComponentModel.Description("Local")]
            LocalSiteCallSupportOnly,
            [System.ComponentModel.Description("Wide")]
            MultiSiteCallSupport
        }

        /// <summary>
        /// Values 0 to 3, which fill the two-bit slot fields of PeerModeV3.
        /// </summary>
        public enum SlotAssignmentsLCP
        {
            [System.ComponentModel.Description("No Call Support")]
            NoCallSupport,
            [System.ComponentModel.Description("LCP Trunked Channel")]
            LCPTrunkedChannel,
            [System.ComponentModel.Description("LCP Local Area Data Revert Channel")]
            LCPLocalDataRevertChannel,
            [System.ComponentModel.Description("LCP Wide Area Data Revert Channel")]
            LCPWideDataRevertChannel
        }

        /// <summary>
        /// Values 0 to 3, the full range of the two-bit status field in PeerMode and PeerModeV3.
        /// </summary>
        public enum PeerStatuses
        {
            Disabled,
            Enabled,
            KnockedDown,
            Locked
        }

        /// <summary>
        /// Reserved takes 0, and the other members take 1 to 4 in declaration order.
        /// </summary>
        public enum LinkProtocolSystemID
        {
            Reserved,
            IPSiteConnect,
            CapacityPlus,
            GeneralMotorolaApplication,
            LinkedCapacityPlus
        }

        /// <summary>
        /// Explicit values 1 and 2. Zero has no named member.
        /// </summary>
        public enum WakeupTypes
        {
            AllSiteWakeup = 0x01,
            BeaconWakeup = 0x02
        }

        /// <summary>
        /// Values count upward from 1 to 15, the same range of site numbers that ConfiguredSiteList
        /// indexes.
        /// </summary>
        [Flags]
        public enum ConfiguredSites
        {
            Site1 = 0x1,
            Site2 = 0x2,
            Site3 = 0x3,
            Site4 = 0x4,
            Site5 = 0x5,
            Site6 = 0x6,
            Site7 = 0x7,
            Site8 = 0x8,
            Site9 = 0x9,
            Site10 = 0xA,
            Site11 = 0xB,
            Site12 = 0xC,
            Site13 = 0xD,
            Site14 = 0xE,
            Site15 = 0xF
        }

        /// <summary>
        /// Bit values match the mask used by MapTypeV3, including SatelliteMap at 0x8, which
        /// MapTypeV3 has no field for.
        /// </summary>
        [Flags]
        public enum MapTypesV3
        {
            SystemWideMap = 0x1,
            MasterPeerProgrammingMap = 0x4,
            SatelliteMap = 0x8,
            VoterMap = 0x10,
            MapContinuationIndicator = 0x80
        }

        /// <summary>
        /// Map type flags kept both as bools and as a one-byte mask in asNumber. As with
        /// PeerService, Bytes returns the mask, which only the constructor and the Bytes setter
        /// update.
        /// </summary>
        public struct MapTypeV3
        {
            public bool SystemMap;
            public bool MasterProgrammingMap;
            public bool VoterMap;
            public bool MapContinuation;
            /// <summary>
            /// Returned by the Bytes getter. Changing a public bool later leaves this value
            /// unchanged.
            /// </summary>
            byte asNumber; // Byte representation of the above struct members

            public MapTypeV3(bool systemMap, bool progMap, bool voterMap, bool continuation)
            {
                this.SystemMap = systemMap;
                this.MasterProgrammingMap = progMap;
                this.VoterMap = voterMap;
                this.MapContinuation = continuation;
                // asNumber must be given a value before the "|=" lines below read it. Example:
                // systemMap and continuation alone give 0x1 | 0x80 = 0x81.
                this.asNumber = 0;

                if (SystemMap)
                {
                    asNumber |= 0x1;
                }

                if (MasterProgrammingMap)
                {
                    asNumber |= 0x4;
                }

                if (VoterMap)
                {
                    asNumber |= 0x10;
                }

                if (MapContinuation)
                {
                    asNumber |= 0x80;
                }
            }

            /// <summary>
            /// Single-byte wire form. The setter stores the byte and decodes the four flags from
            /// it, and the getter writes the stored byte back out.
            /// </summary>
            public byte[] Bytes
            {
                set
                {
                    BitProcessor bp = new BitProcessor(value, false);
                    // Reads one byte. Bits without a field, such as 0x8, stay in asNumber and are
                    // written back by the getter.
                    this.asNumber = bp.GetByte();

                    this.SystemMap = (asNumber & 0x1) == 0x1;
                    this.MasterProgrammingMap = (asNumber & 0x4) == 0x4;
                    this.VoterMap = (asNumber & 0x10) == 0x10;
                    this.MapContinuation = (asNumber & 0x80) == 0x80;
                }
                get
                {
                    BitProcessor bp = new BitProcessor(false);
                    bp.PutByte(asNumber);

                    return bp.ByteList.ToArray();
                }
            }

            /// <summary>
            /// Reads the public bools, so these values can differ from what Bytes returns if a bool
            /// was assigned after decoding.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket)
            {
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Map Type: Systemwide Map", this.SystemMap.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Map Type: Master Programming Map", this.MasterProgrammingMap.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Map Type: Voter Map", this.VoterMap.ToString(), true);
                RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Map Type: Map Continuation", this.MapContinuation.ToString(), true);
            }
        }

        /// <summary>
        /// Sites 1 to 15 are held at SiteList indexes 1 to 15, and index 0 is never read or
        /// written. A default-constructed struct has a null SiteList, so every member that walks
        /// the list throws until the array is created, as the constructor does.
        /// </summary>
        public struct ConfiguredSiteList
        {
            /// <summary>
            /// True = Active
            /// False = Inactive
            /// </summary>
            public bool[] SiteList;

            /// <summary>
            /// Writes the 15 site bits, site 1 first, then rewinds and reads them back as a 16-bit
            /// number. Site 1 therefore lands in the first bit position of that ushort.
            /// </summary>
            public ushort ListAsNumber
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    // Needs SiteList to hold at least 16 entries, because the loop reads indexes 1
                    // through 15.
                    for (int i = 1; i < 16; i++)
                    {
                        bp.PutBit((byte)(this.SiteList[i] ? 0x1 : 0x0));
                    }

                    // Rewinds both cursors to the start, since the PutBit calls left them after
                    // the last bit written.
                    bp.SetByteCursor(0);
                    bp.SetBitCursor(0);
                    ushort asUshort = bp.GetUShort16();

                    return asUshort;
                }
            }

            /// <summary>
            /// The 16-entry array is allocated first because the Bytes setter writes into it. C#
            /// also requires every field of a struct to be assigned before the constructor can call
            /// a property on it.
            /// </summary>
            public ConfiguredSiteList(byte[] bytes)
            {
                this.SiteList = new bool[16];

                this.Bytes = bytes;
            }

            public byte[] Bytes
            {
                get
                {
                    BitProcessor bp = new BitProcessor(false);

                    // The same 15-bit walk as ListAsNumber, returning the raw bytes instead of a
                    // number.
                    for (int i = 1; i < 16; i++)
                    {
                        bp.PutBit((byte)(this.SiteList[i] ? 0x1 : 0x0));
                    }

                    return bp.ByteList.ToArray();
                }
                // Decodes the input into SiteList[1] through SiteList[15], one bit per site
                // starting at the first bit of the input.
                set
                {
                    BitProcessor bp = new BitProcessor(value, false);
                    UInt16 list = 0;

                    list = bp.GetUShort16();

                    // Rewinds to the first bit so the per-site reads below start from the
                    // beginning of the input.
                    bp.SetByteCursor(0);
                    bp.SetBitCursor(0);

                    // Index 0 is left as it was, which is false for an array created by the
                    // constructor.
                    for (int i = 1; i < 16; i++)
                    {
                        this.SiteList[i] = bp.GetBitsAsByte(1, true) == 0x1;
                    }
                }
            }

            /// <summary>
            /// Writes one decoder field per site, 15 in all, each keyed by talkgroup and site
            /// number.
            /// </summary>
            public void FillPacketFields(ref GenWatch3DataPacket apacket, byte talkgroupId)
            {
                for (int i = 1; i < 16; i++)
                {
                    // Example: talkgroupId 3 and i = 5 give the key "Map Entry: Talkgroup 3: Site
                    // 5".
                    string key = String.Format("Map Entry: Talkgroup {0}: Site {1}", talkgroupId, i.ToString());

                    RawDataDecoder.SetField(apacket.Decoder.Fields, key, this.SiteList[i].ToString(), true);
                }
            }
        }

        /// <summary>
        /// Unknown is 0. The other members have explicit, non-sequential values.
        /// </summary>
        public enum CommonCSBKRespType
        {
            Unknown,
            PrivateCallResp = 0x5,
            CallAlertResp = 0x1F,
            EmergencyAlarmResp = 0x27,
            RadioMonitorResp = 0x1D
        }

        /// <summary>
        /// Explicit values 0x20 for Ack and 0x26 for Nack.
        /// </summary>
        public enum CommonCSBKInfoResp
        {
            Ack = 0x20,
            Nack = 0x26,
        }

        /// <summary>
        /// Values 0 to 5 in declaration order. Each description gives two readings of the same
        /// number: for example, 1 is shown as "Data (LCP: Emergency)".
        /// </summary>
        public enum CallPriorities
        {
            [System.ComponentModel.Description("None")]
            None,
            [System.ComponentModel.Description("Data (LCP: Emergency)")]
            Data,
            [System.ComponentModel.Description("Voice (LCP: Broadcast)")]
            Voice,
            [System.ComponentModel.Description("Emergency (LCP: Group)")]
            Emergency,
            [System.ComponentModel.Description("(LCP: Individual)")]
            LCPIndividual,
            [System.ComponentModel.Description("(LCP: Other)")]
            LCPOther,
        }

        /// <summary>
        /// Values 0 to 2 in declaration order.
        /// </summary>
        public enum SecurityType
        {
            Clear,
            BasicPrivacy,
            EnhancedPrivacy
        }

        // R1.9A
        public enum AnswerResponses
        {
            /// <summary>
            /// Explicit values 0x20 and 0x21.
            /// </summary>
            Proceed = 0x20,
            Deny = 0x21
        }

        /// <summary>
        /// Ack is 0 and Nack is 1, the same pair that RadioMonitorResponse and
        /// EmergencyAlarmResponse use.
        /// </summary>
        public enum CallAlertResponse
        {
            Ack = 0,
            Nack = 1
        }

        public enum RadioMonitorResponse
        {
            Ack = 0,
            Nack = 1
        }

        public enum EmergencyAlarmResponse
        {
            Ack = 0,
            Nack = 1
        }

        /// <summary>
        /// Explicit hex opcodes with gaps between ranges. For example, nothing is named between
        /// 0x13 and 0x16, so the values cannot be treated as contiguous.
        /// </summary>
        public enum WirelineOpcodes
        {
            WL_REGISTRATION_REQUEST = 0x1,
            WL_REGISTRATION_STATUS = 0x2,
            WL_REGISTRATION_GENERAL_OPS = 0x3,
            WL_CHNL_STATUS = 0x11,
            WL_CHNL_STATUS_QUERY = 0x12,
            WL_VC_CHNL_CTRL_REQUEST = 0x13,
            WL_VC_CHNL_CTRL_STATUS = 0x16,
            WL_VC_CSBK_CALL = 0x17,
            WL_VC_VOICE_START = 0x18,
            WL_VC_VOICE_END_BURST = 0x19,
            WL_VC_CALL_SESSION_STATUS = 0x20,
            WL_VC_VOICE_BURST = 0x21,
            WL_VC_PRIVACY_BURST = 0x22
        }
    }
}
