/*
 * Builds and parses the Link Establishment packets exchanged between peers and masters, converting
 * between typed fields and byte arrays through a BitProcessor. Each packet class handles the
 * common header through the IP base's GetBytes and SetBytes first, then its own fields in a fixed
 * order. Registration packets may carry two protocol-version words; LE_Header packs each into 16
 * bits, with the connection type in the top six bits and the firmware version below. The
 * subclasses decide from packet length, or from a nonzero version, whether those words and a wider
 * four-byte peer-services field are present. FillPacketFields copies decoded values into a
 * GenWatch3DataPacket's field list.
 */
using System;
using System.Collections.Generic;
using Genesis;
using System.Net;
using GenWatchHelper;
using GenWatchTools;
using GenWatchPacketClasses;
using static GW_Trbo.IP;

namespace GW_Trbo
{
    #region LE Header

    /// <summary>
    /// The 'LE_Header' object contains the common fields which can be found in all Link Establishment (LE) packets.  Other LE packet
    /// objects will inherit this class.
    /// </summary>
    public class LE_Header : IP
    {
        #region Constants

        /// <summary>
        /// Width of the connection-type part of each version word. The decoder shifts right by 16
        /// minus this (10) to get the type, and shifts by this to strip the type from the version.
        /// </summary>
        public const int BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD = 6;

        #endregion Constants

        /// <summary>
        /// Used by the derived byte-array constructors, which take opcode and ID from the parsed
        /// header instead of passing them to the base.
        /// </summary>
        public LE_Header()            // used when one wants to pic on an existing class
        {
        }

        public LE_Header(Opcodes op, uint id)
            : base(op, id)
        {
        }

        #region ProtocolVersion

        /// <summary>
        /// Appends two 16-bit words, current or accepted first and oldest second, each as high byte
        /// then low byte. The high byte is the version's upper bits ORed with the connection type
        /// shifted left by two; the low byte is the version's low eight bits. For example, type 3
        /// with version 0x0123 gives 0x0D then 0x23, the word 0x0D23.
        /// </summary>
        protected void GetBytesFromProtocolVersionFields(FirmwareVersion acceptedVersion, LinkProtocolSystemID acceptedVersionConnType, FirmwareVersion oldestVersion, LinkProtocolSystemID oldestVersionConnType, ref BitProcessor bp)
        {
            var aLSB   = (byte)0;
            var aBYTE2 = (byte)0;

            // process accepted/current version protocol wrapper
            aLSB   |= (byte)acceptedVersion;
            aBYTE2 |= (byte)(((ushort)acceptedVersion) >> 8);

            // Shifting by two places the type in bits 2 to 7 of the high byte, which are the top
            // six bits of the word.
            aBYTE2 |= (byte)(((byte)acceptedVersionConnType) << 2);

            bp.PutByte(aBYTE2);
            bp.PutByte(aLSB);

            // process age of peer operation data
            aLSB   = 0;
            aBYTE2 = 0;

            // Both accumulators were zeroed just above because every step ORs into them; leftover
            // bits would corrupt the oldest-version word.
            aLSB |= (byte)oldestVersion;
            aBYTE2 |= (byte)(((ushort)oldestVersion) >> 8);

            aBYTE2 |= (byte)(((byte)oldestVersionConnType) << 2);

            bp.PutByte(aBYTE2);
            bp.PutByte(aLSB);
        }

        /// <summary>
        /// Decodes one word written by GetBytesFromProtocolVersionFields, so callers call it twice
        /// in the same order. For 0x0D23, shifting right by 10 gives type 3. Shifting left by 6 and
        /// casting to ushort gives 0x48C0, and shifting back gives version 0x0123.
        /// </summary>
        protected void SetProtocolVersionFieldsFromBytes(BitProcessor bp, ref FirmwareVersion currentVersion, ref LinkProtocolSystemID currentVersionConnType)
        {
            var aFullField = bp.GetUShort16();

            currentVersionConnType = (LinkProtocolSystemID)(aFullField >> (16 - LE_Header.BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD));

            // clear out the link protocol ID field to get the correct firmware version
            var aAdjustedVersionField = (ushort)(aFullField << LE_Header.BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD);
            // The ushort cast above truncated the int produced by the left shift; without it the
            // type bits would reappear after this right shift.
            aAdjustedVersionField >>= LE_Header.BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD;

            currentVersion = (FirmwareVersion)aAdjustedVersionField;
        }

        #endregion ProtocolVersion

        /// <summary>
        /// Adds nothing itself; derived packets call it first and then add their own labelled
        /// fields.
        /// </summary>
        public virtual void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
        }
    }

    #endregion LE Header

    #region LE_MASTER_REGISTRATION_REQUEST

    /// <summary>
    /// The LE_MASTER_REGISTRATION_REQUEST packet is sent when peers set up Link Establishment with peer XNL masters.
    /// </summary>
    public class LE_MASTER_REGISTRATION_REQUEST : LE_Header
    {
        public PeerMode      peerMode;
        public PeerService   peerServices;
        public FirmwareVersion currentVersion;
        public LinkProtocolSystemID currentVersionConnType;
        public FirmwareVersion oldestVersion;
        public LinkProtocolSystemID oldestVersionConnType;

        /// <summary>
        /// Width of the peer-services field, 2 or 4, chosen by whichever Bytes accessor ran last.
        /// Both accessors set it before use.
        /// </summary>
        private int peerServicesByteCount;

        /// <summary>
        /// The mode and services objects and the version defaults are set before parsing. The
        /// setter fills those objects but leaves the versions untouched when no version words
        /// follow.
        /// </summary>
        public LE_MASTER_REGISTRATION_REQUEST(byte[] bytes)        // used when one wants to populate this class
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();

            // Set to "Not Using Version/Type"
            currentVersion = FirmwareVersion.R1_5;
            currentVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;

            Bytes = bytes;
        }

        /// <summary>
        /// Building constructor: opcode and ID go to the base. The Bytes getter later decides from
        /// currentver whether the version words are sent.
        /// </summary>
        public LE_MASTER_REGISTRATION_REQUEST(uint id, PeerMode mode, PeerService services, FirmwareVersion currentver, LinkProtocolSystemID currenttype, FirmwareVersion oldestver , LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_REGISTRATION_REQUEST, id)
        {
            peerMode = mode;
            peerServices = services;

            currentVersion = currentver;
            currentVersionConnType = currenttype;
            oldestVersion = oldestver;
            oldestVersionConnType = oldesttype;
        }

        public byte[] Bytes
        {
            get
            {
                // Starts from the serialized common header, then appends mode, services and
                // optional versions in wire order.
                var aBp = base.GetBytes();

                aBp.PutBytes(peerMode.Bytes);

                // A nonzero current version selects the long form: four service bytes, then both
                // version words. Otherwise only two service bytes are written and no versions. The
                // oldest version is not checked.
                if (currentVersion > 0)   // all 0's is "Not Using Version/Type" now default value.
                {
                    peerServicesByteCount = 4;
                    // With a count of 4 the start offset is 0. In the short form below, offset 2
                    // with count 2 takes the last two bytes of the services array.
                    aBp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                    GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref aBp);
                }
                else
                {
                    peerServicesByteCount = 2;
                    aBp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                }

                return aBp.ByteList.ToArray();
            }
            set
            {
                var aBp = new BitProcessor(value, false);

                // The services width is chosen from total length before any field is read: 8 bytes
                // or fewer means two service bytes, 9 or more means four. This must match the
                // layout the sender used, or every later field shifts.
                if (aBp.ByteList.Count > 8)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                // The header is read first so the cursor sits on the single mode byte.
                base.SetBytes(ref aBp);
                peerMode.Bytes = aBp.GetBytes(1).ToArray();
                peerServices.Bytes = aBp.GetBytes(peerServicesByteCount).ToArray();

                // Any bytes left after the services are read as both version words. If none
                // remain, the constructor's defaults stay.
                if (aBp.BytesLeft > 0)  // if we have more then 6 bytes in this packet it contains the version to sync with
                {
                    SetProtocolVersionFieldsFromBytes(aBp, ref currentVersion, ref currentVersionConnType);
                    SetProtocolVersionFieldsFromBytes(aBp, ref oldestVersion, ref oldestVersionConnType);
                }
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Firmware Version", GWEnumerations.StringValueOf(currentVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Connection Type", currentVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
        }
    }

    #endregion LE_MASTER_REGISTRATION_REQUEST

    #region LE_MASTER_REGISTRATION_RESPONSE

    /// <summary>
    /// The LE_MASTER_REGISTRATION_RESPONSE packet is sent when peers accept Link Establishment with peer XNL masters.
    /// </summary>
    public class LE_MASTER_REGISTRATION_RESPONSE : LE_Header
    {
        public PeerMode     peerMode;
        public PeerService  peerServices;
        public ushort       numPeers;
        public FirmwareVersion acceptedVersion;
        public LinkProtocolSystemID acceptedVersionConnType;
        public FirmwareVersion oldestVersion;
        public LinkProtocolSystemID oldestVersionConnType;

        private int peerServicesByteCount;

        /// <summary>
        /// Same defaults as the request's parsing constructor. Here the setter also resets both
        /// firmware versions when no version words follow.
        /// </summary>
        public LE_MASTER_REGISTRATION_RESPONSE(byte[] bytes)       // used when one wants to populate this class
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();

            // Set to "Not Using Version/Type"
            acceptedVersion = FirmwareVersion.R1_5;
            acceptedVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;

            Bytes = bytes;
        }

        public LE_MASTER_REGISTRATION_RESPONSE(uint id, PeerMode mode, PeerService services, FirmwareVersion acceptedver, LinkProtocolSystemID acceptedtype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_REGISTRATION_RESPONSE, id)
        {
            peerMode = mode;
            peerServices = services;

            acceptedVersion = acceptedver;
            acceptedVersionConnType = acceptedtype;
            oldestVersion = oldestver;
            oldestVersionConnType = oldesttype;
        }

        public byte[] Bytes
        {
            get
            {
                var aBp = base.GetBytes();

                aBp.PutBytes(peerMode.Bytes);

                // Same long/short rule as the request, but numPeers sits between the services and
                // the version words, so the test is repeated after it.
                if (acceptedVersion > 0)   // all 0's is "Not Using Version/Type" now default value.
                {
                    peerServicesByteCount = 4;
                    aBp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                }
                else
                {
                    peerServicesByteCount = 2;
                    aBp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                }

                // The peer count is written in both forms.
                aBp.PutUShort16(numPeers);

                if (acceptedVersion > 0)   // all 0's is "Not Using Version/Type" now default value.
                {
                    GetBytesFromProtocolVersionFields(acceptedVersion, acceptedVersionConnType, oldestVersion, oldestVersionConnType, ref aBp);
                }

                return aBp.ByteList.ToArray();
            }
            set
            {
                var aBp = new BitProcessor(value, false);

                // The threshold is two bytes higher than the request's because of the 16-bit peer
                // count: 10 bytes or fewer means two service bytes, 11 or more means four.
                if (aBp.ByteList.Count > 10)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                base.SetBytes(ref aBp);
                peerMode.Bytes = aBp.GetBytes(1).ToArray();
                peerServices.Bytes = aBp.GetBytes(peerServicesByteCount).ToArray();
                numPeers = aBp.GetUShort16();

                // Version words are read only after numPeers has been taken.
                if (aBp.BytesLeft > 0)  // if we have more then 8 bytes in this packet it contains the version to sync with
                {
                    SetProtocolVersionFieldsFromBytes(aBp, ref acceptedVersion, ref acceptedVersionConnType);
                    SetProtocolVersionFieldsFromBytes(aBp, ref oldestVersion, ref oldestVersionConnType);
                }
                else
                {
                    // Only the firmware versions are reset; both connection types keep whatever
                    // they already held.
                    acceptedVersion = FirmwareVersion.R1_5;
                    oldestVersion = FirmwareVersion.R1_5;
                }
            }
        }

        /// <summary>
        /// Unlike the request, mode and services are written out flag by flag under "Peer Mode:"
        /// and "Peer Services:" labels, rather than through their own FillPacketFields.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Current Mode", peerMode.CurrentMode.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Status", peerMode.Status.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 1 Assignment", peerMode.Slot1Assignment.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Mode: Slot 2 Assignment", peerMode.Slot2Assignment.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Master", peerServices.Master.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slave", peerServices.Slave.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Voice", peerServices.Voice.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Data", peerServices.Data.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Data Revert", peerServices.Slot1CapacityPlusDataRevert.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Data Revert", peerServices.Slot2CapacityPlusDataRevert.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 1 Trunked", peerServices.Slot1CapacityPlusTrunked.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Slot 2 Trunked", peerServices.Slot2CapacityPlusTrunked.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: XNL Master", peerServices.XnlMaster.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Remote Third Party Application", peerServices.RemoteThirdPartyApplication.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Repeater Call Monitoring", peerServices.RepeaterCallMonitoring.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: CSBK", peerServices.CSBKCall.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Peer Services: Virtual Peer", peerServices.VirtualPeer.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Firmware Version", GWEnumerations.StringValueOf(acceptedVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Connection Type", acceptedVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Reported Number of Peers", numPeers.ToString(), true);
        }
    }

    #endregion LE_MASTER_REGISTRATION_RESPONSE

    #region LE_NOTIFICATION_MAP_REQUEST

    /// <summary>
    /// The LE_NOTIFICATION_MAP_REQUEST packet is sent when peers request the current map of peers.
    /// </summary>
    public class LE_NOTIFICATION_MAP_REQUEST : LE_Header
    {
        /// <summary>
        /// This packet is only the common header, so both accessors just delegate to the base.
        /// </summary>
        public LE_NOTIFICATION_MAP_REQUEST(byte[] bytes)           // used when one wants to populate this class
        {
            Bytes = bytes;
        }

        public LE_NOTIFICATION_MAP_REQUEST(uint id)
            : base(Opcodes.LE_NOTIFICATION_MAP_REQUEST, id)
        {
        }

        public byte[] Bytes
        {
            get
            {
                var aBp = base.GetBytes();
                return aBp.ByteList.ToArray();
            }
            set
            {
                var aBp = new BitProcessor(value, false);
                base.SetBytes(ref aBp);
            }
        }
    }
    #endregion LE_NOTIFICATION_MAP_REQUEST

    #region MapEntry

    /// <summary>
    /// One peer of a notification map, 11 bytes on the wire: 4 for the peer ID field, 4 for the
    /// IPv4 address, 2 for the port and 1 for the mode.
    /// </summary>
    public class MapEntry
    {
        public PeerIDField remPeerID;
        public IPAddress remIPAddr;
        public ushort remPort;
        public PeerMode remPeerMode;

        /// <summary>
        /// Creates the peer ID object before the setter fills it from the first four bytes.
        /// </summary>
        public MapEntry(byte[] bytes)
        {
            remPeerID = new PeerIDField();
            Bytes = bytes;
        }

        public MapEntry(byte site, uint id, IPAddress addr, ushort port, PeerMode mode)
        {
            remPeerID = new PeerIDField(site, id);
            remIPAddr = addr;
            remPort = port;
            remPeerMode = mode;
        }

        /// <summary>
        /// The getter and setter use the same order: peer ID, address as a 32-bit value, port,
        /// mode.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                var aBp = new BitProcessor(false);
                aBp.PutBytes(remPeerID.Bytes);
                aBp.PutUInt32(GetUIntFromAddress(remIPAddr));
                aBp.PutUShort16(remPort);
                aBp.PutBytes(remPeerMode.Bytes);
                return aBp.ByteList.ToArray();
            }
            set
            {
                var aBp = new BitProcessor(value, false);
                remPeerID.Bytes = aBp.GetBytes(4).ToArray();
                remIPAddr = GetAddressFromUInt(aBp.GetUInt32());
                remPort = aBp.GetUShort16();
                remPeerMode.Bytes = aBp.GetBytes(1).ToArray();
            }
        }

        #region private methods

        private IPAddress GetAddressFromUInt(uint addr)
        {
            var GWAddress = new System.Text.StringBuilder();
            var bp = new BitProcessor(false);
            bp.PutUInt32(addr);
            GWAddress.Append(bp.GetByte().ToString()+ ".");
            GWAddress.Append(bp.GetByte().ToString() + ".");
            GWAddress.Append(bp.GetByte().ToString() + ".");
            GWAddress.Append(bp.GetByte().ToString());
            return IPAddress.Parse(GWAddress.ToString());
        }

        /// <summary>
        /// Counterpart of GetAddressFromUInt: the address bytes go in the order GetAddressBytes
        /// returns, the cursors are reset, and four bytes are read back as one 32-bit value. An
        /// IPv4 address supplies exactly those four bytes.
        /// </summary>
        private uint GetUIntFromAddress(IPAddress addr)
        {
            var bp = new BitProcessor(false);
            
            bp.PutBytes(addr.GetAddressBytes());

            bp.ResetCursors();
            return bp.GetUInt32();
        }

        #endregion private methods

        /// <summary>
        /// Labels are prefixed "Map Entry n", with n supplied by the caller, so several entries can
        /// share one field list without clashing.
        /// </summary>
        public void FillPacketFields(ref GenWatch3DataPacket apacket, int entryNumber)
        {
            var entryLabel = "Map Entry " + entryNumber.ToString();
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Peer ID",             remPeerID.PeerID.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " IP Address",          remIPAddr.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Port",                remPort.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Peer Mode: Current Mode",       remPeerMode.CurrentMode.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Peer Mode: Status",             remPeerMode.Status.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Peer Mode: Slot 1 Assignment",  remPeerMode.Slot1Assignment.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, entryLabel + " Peer Mode: Slot 2 Assignment",  remPeerMode.Slot2Assignment.ToString(), true);
        }
    }

    #endregion MapEntry

    #region Voting MapEntry

    /// <summary>
    /// Same 11-byte layout and parsing as MapEntry, plus a tag naming which of the two voting entry
    /// kinds it is. The tag is set after the base constructor has parsed the bytes.
    /// </summary>
    public class VotingMapEntry : MapEntry
    {
        public enum VotingMapEntryTypes { RdacPeer, SatellitePeer };

        public VotingMapEntryTypes EntryType;

        public VotingMapEntry(byte[] bytes, VotingMapEntryTypes peerType)
            : base(bytes)
        {
            EntryType = peerType;
        }
    }

    #endregion Voting MapEntry

    #region LE_NOTIFICATION_MAP_BROADCAST

    /// <summary>
    /// The LE_NOTIFICATION_MAP_BROADCAST packet is sent when peers broadcast the current map of all IPSC peers in the system and, optionally, peers in satellite systems.
    /// </summary>
    public class LE_NOTIFICATION_MAP_BROADCAST : LE_Header
    {
        /// <summary>
        /// Byte length of the map section, not an entry count. The getter writes it as stored, so a
        /// sender must keep it at 11 times PeerMap.Count.
        /// </summary>
        public ushort mapLength;
        public List<MapEntry> PeerMap;

        public LE_NOTIFICATION_MAP_BROADCAST(byte[] bytes)         // used when one wants to populate this class
        {
            PeerMap = new List<MapEntry>();
            Bytes = bytes;
        }

        public LE_NOTIFICATION_MAP_BROADCAST(uint id)
            : base(Opcodes.LE_NOTIFICATION_MAP_BROADCAST, id)
        {
            PeerMap = new List<MapEntry>();
        }

        public byte[] Bytes
        {
            get
            {
                var aBp = base.GetBytes();
                aBp.PutUShort16(mapLength);
                foreach (MapEntry me in PeerMap)
                {
                    aBp.PutBytes(me.Bytes);
                }

                return aBp.ByteList.ToArray();
            }
            set
            {
                // The value is copied into a new processor and its cursors reset, so parsing
                // starts at the first byte.
                var aBp = new BitProcessor(false);
                aBp.PutBytes(value);
                aBp.ResetCursors();
                base.SetBytes(ref aBp);
                mapLength = aBp.GetUShort16();
                // Clearing first makes a reparse replace the map rather than append to it.
                PeerMap.Clear();

                // Integer division: a mapLength of 33 gives 3 entries, and 35 also gives 3,
                // leaving the two spare bytes unread.
                var PeerMapCount = mapLength / 11;

                if (PeerMap != null && aBp != null)
                {
                    for (var i = 0; i < PeerMapCount; i++)
                    {
                        // Each slice is exactly one entry, so MapEntry's setter consumes all of
                        // it.
                        var mapentryBytes = aBp.GetBytes(11).ToArray(); // peer id plus ipaddr, port and mode
                        PeerMap.Add(new MapEntry(mapentryBytes));
                    }
                }
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            // The counter is incremented before use, so entries are labelled from 1.
            var counter = 0;
            base.FillPacketFields(ref apacket);

            foreach (MapEntry me in PeerMap)
            {
                counter++;
                me.FillPacketFields(ref apacket, counter);
            }

        }
    }
    #endregion LE_NOTIFICATION_MAP_BROADCAST

    #region LE_PEER_REGISTRATION_REQUEST

    /// <summary>
    /// The LE_PEER_REGISTRATION_REQUEST packet is sent when peers set up Link Establishment between each other.
    /// </summary>
    public class LE_PEER_REGISTRATION_REQUEST : LE_Header
    {
        public FirmwareVersion currentVersion;
        public LinkProtocolSystemID currentVersionConnType;
        public FirmwareVersion oldestVersion;
        public LinkProtocolSystemID oldestVersionConnType;

        /// <summary>
        /// Defaults are set first, because the setter leaves them unchanged when the packet ends
        /// after the header.
        /// </summary>
        public LE_PEER_REGISTRATION_REQUEST(byte[] bytes)
        {
            // Set to "Not Using Version/Type"
            currentVersion = FirmwareVersion.R1_5;
            currentVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LE_Header.LinkProtocolSystemID.Reserved;
            Bytes = bytes;
        }

        public LE_PEER_REGISTRATION_REQUEST(uint id,  FirmwareVersion currentver, LinkProtocolSystemID currenttype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_PEER_REGISTRATION_REQUEST, id)
        {
            currentVersion = currentver;
            currentVersionConnType = currenttype;
            oldestVersion = oldestver;
            oldestVersionConnType = oldesttype;
        }

        public byte[] Bytes
        {
            get
            {
                var aBp = base.GetBytes();

                // When the current version is zero, only the header is sent; otherwise both
                // version words follow.
                if (currentVersion > 0)  // all 0's is "Not Using Version/Type" now default value.
                {
                    GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref aBp);
                }

                return aBp.ByteList.ToArray();
            }
            set
            {
                var aBp = new BitProcessor(value, false);
                base.SetBytes(ref aBp);

                // Any bytes after the header are taken as the current word, then the oldest word.
                if (aBp.BytesLeft > 0)
                {
                    SetProtocolVersionFieldsFromBytes(aBp, ref currentVersion, ref currentVersionConnType);
                    SetProtocolVersionFieldsFromBytes(aBp, ref oldestVersion, ref oldestVersionConnType);
                }
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Firmware Version", GWEnumerations.StringValueOf(currentVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Connection Type", currentVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
        }
    }

    #endregion LE_PEER_REGISTRATION_REQUEST
}
