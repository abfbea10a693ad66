/*
 * Encodes and decodes link-establishment control packets between peers, turning each class's
 * fields into a byte array through a BitProcessor and back, and filling named display fields on a
 * GenWatch3DataPacket. Each Bytes getter starts from the header bytes the base class produces and
 * appends the body fields in a fixed order. Each setter lets the base consume its header from the
 * same cursor and then reads the body in that same order, so the getter and setter must stay in
 * step. In the older classes the R1_5 firmware version marks the legacy form, which has no version
 * words and, where a services field exists, only 2 services bytes. The V3 classes always carry
 * their full layout, including both version words, and the voting map broadcast nests a payload
 * object that reads fixed 11-byte peer entries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using GenWatchPacketClasses;
using GenWatchHelper;
using GenWatchTools;
using Genesis;


namespace GW_Trbo
{
    /// <summary>
    /// Registration answer carrying only the header and, unless the accepted version is R1_5, two
    /// 16-bit version words: accepted version first, then oldest version, each packing its
    /// connection type above the version bits.
    /// </summary>
    public class LE_PEER_REGISTRATION_RESPONSE : LE_Header
    {
        // Diagnostic String [variable bytes]
        /// <summary>
        /// The firmware version that is accepted
        /// </summary>
        public FirmwareVersion acceptedVersion;
        /// <summary>
        /// Link Protocol System ID that is accepted
        /// </summary>
        public LinkProtocolSystemID acceptedVersionConnType;
        /// <summary>
        /// The oldest version that is accepted
        /// </summary>
        public FirmwareVersion oldestVersion;
        /// <summary>
        /// Oldest link protocol accepted
        /// </summary>
        public LinkProtocolSystemID oldestVersionConnType;

        /// <summary>
        /// Defaults are set before the Bytes setter runs, so a buffer that ends after the header
        /// leaves both connection types Reserved; the setter itself only resets the two versions in
        /// that case.
        /// </summary>
        public LE_PEER_REGISTRATION_RESPONSE(byte[] bytes)
        {
            acceptedVersion = FirmwareVersion.R1_5;
            acceptedVersionConnType = LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LinkProtocolSystemID.Reserved;
            this.Bytes = bytes;
        }

        public LE_PEER_REGISTRATION_RESPONSE(uint id, FirmwareVersion acceptedver, LinkProtocolSystemID acceptedtype,
                                             FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_PEER_REGISTRATION_RESPONSE, id)
        {
            acceptedVersion = acceptedver;
            acceptedVersionConnType = acceptedtype;
            oldestVersion = oldestver;
            oldestVersionConnType = oldesttype;
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                // R1_5 selects the short legacy form, where nothing follows the header, so the
                // oldest-version pair is not written even if set. Any other accepted version
                // writes four bytes, accepted pair first.
                if (acceptedVersion != FirmwareVersion.R1_5)
                {
                    GetBytesFromProtocolVersionFields(acceptedVersion, acceptedVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                }

                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                // Whether version words follow is judged only by the bytes remaining after the
                // header, mirroring the getter, where an R1_5 packet ends at the header.
                if (bp.BytesLeft > 0)
                {
                    SetProtocolVersionFieldsFromBytes(bp, ref acceptedVersion, ref acceptedVersionConnType);
                    SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
                }
                else
                {
                    acceptedVersion = FirmwareVersion.R1_5;
                    oldestVersion = FirmwareVersion.R1_5;
                }
            }
        }

        /// <summary>
        /// Adds the four version fields after the fields the base fills; versions go through
        /// GWEnumerations.StringValueOf while connection types use plain ToString.
        /// </summary>
        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Firmware Version", GWEnumerations.StringValueOf(acceptedVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Connection Type", acceptedVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
        }
    }

    /// <summary>
    /// Keep-alive sent toward the master: header, one peer-mode byte, a services field whose width
    /// follows the firmware version, then the two version words only for non-R1_5 versions.
    /// </summary>
    public class LE_MASTER_KEEP_ALIVE_REQUEST : LE_Header
    {
        public PeerMode peerMode;
        public PeerService peerServices;
        /// <summary>
        /// The firmware version that is supported
        /// </summary>
        public FirmwareVersion currentVersion;
        /// <summary>
        /// Link Protocol System ID for this version
        /// </summary>
        public LinkProtocolSystemID currentVersionConnType;
        /// <summary>
        /// The oldest version that is accepted
        /// </summary>
        public FirmwareVersion oldestVersion;

        /// <summary>
        /// Oldest link protocol accepted
        /// </summary>
        public LinkProtocolSystemID oldestVersionConnType;

        /// <summary>
        /// Width of the services field on the wire, 2 or 4; the getter and the setter each
        /// overwrite it before use, so it only carries working state between steps of one call.
        /// </summary>
        private int peerServicesByteCount;

        /// <summary>
        /// Defaults are placed first because the setter leaves the version fields untouched when no
        /// bytes remain after the services field.
        /// </summary>
        public LE_MASTER_KEEP_ALIVE_REQUEST(byte[] bytes)
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();
            currentVersion = FirmwareVersion.R1_5;
            currentVersionConnType = LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LinkProtocolSystemID.Reserved;
            this.Bytes = bytes;
        }

        public LE_MASTER_KEEP_ALIVE_REQUEST(uint id, PeerMode mode, PeerService services, FirmwareVersion currentver,
                                            LinkProtocolSystemID currenttype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_KEEP_ALIVE_REQUEST, id)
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
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                // A non-R1_5 version writes all four services bytes followed by the two version
                // words; this order must match the setter, which reads mode, services, then
                // versions.
                if (currentVersion != FirmwareVersion.R1_5)
                {
                    peerServicesByteCount = 4;
                    bp.PutBytes(peerServices.Bytes, 0, peerServicesByteCount);
                    GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                }
                else
                {
                    // R1_5 writes only two services bytes, taken from index 2, the tail of the
                    // services array, and no version words; the setter tells the two forms apart
                    // only by total length.
                    peerServicesByteCount = 2;
                    bp.PutBytes(peerServices.Bytes, 2, peerServicesByteCount);
                }
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // Width is chosen from the total buffer length, header included, before the header
                // is consumed: more than 8 bytes means the 4-byte services form, otherwise the
                // 2-byte form.
                if (bp.ByteList.Count > 8)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                base.SetBytes(ref bp);
                // Mode is a single byte here, unlike the 2-byte PeerModeV3 read by the V3 classes.
                peerMode.Bytes = bp.GetBytes(1).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                // Version words are read only when bytes remain; otherwise the fields keep what
                // they held, which after the byte-array constructor are the R1_5 and Reserved
                // defaults, as this setter has no else branch.
                if (bp.BytesLeft > 0)
                {
                    SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                    SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
                }

            }
        }

        /// <summary>
        /// Mode and services add their own fields before the four version fields, so the display
        /// order follows the wire order.
        /// </summary>
        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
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

    /// <summary>
    /// Master's keep-alive reply with the same layout as the request; a short buffer here also
    /// resets both versions to R1_5 so a re-decoded object falls back to the legacy form.
    /// </summary>
    public class LE_MASTER_KEEP_ALIVE_RESPONSE : LE_Header
    {
        public PeerMode peerMode;
        public PeerService peerServices;
        /// <summary>
        /// The firmware version that is accepted
        /// </summary>
        public FirmwareVersion acceptedVersion;
        /// <summary>
        /// The link protocol system ID that is accepted
        /// </summary>
        public LinkProtocolSystemID acceptedVersionConnType;
        /// <summary>
        /// The oldest version that is accepted
        /// </summary>
        public FirmwareVersion oldestVersion;

        /// <summary>
        /// Oldest link protocol accepted
        /// </summary>
        public LinkProtocolSystemID oldestVersionConnType;

        private int peerServicesByteCount;

        public LE_MASTER_KEEP_ALIVE_RESPONSE(byte[] bytes)
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();
            acceptedVersion = FirmwareVersion.R1_5;
            acceptedVersionConnType = LinkProtocolSystemID.Reserved;
            oldestVersion = FirmwareVersion.R1_5;
            oldestVersionConnType = LinkProtocolSystemID.Reserved;
            this.Bytes = bytes;
        }

        /// <summary>
        /// The currentver and currenttype arguments fill the accepted fields; the getter then picks
        /// the services width and whether version words are written from acceptedVersion.
        /// </summary>
        public LE_MASTER_KEEP_ALIVE_RESPONSE(uint id, PeerMode mode, PeerService services, FirmwareVersion currentver,
                                             LinkProtocolSystemID currenttype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_KEEP_ALIVE_RESPONSE, id)
        {
            peerMode = mode;
            peerServices = services;
            acceptedVersion = currentver;
            acceptedVersionConnType = currenttype;
            oldestVersion = oldestver;
            oldestVersionConnType = oldesttype;
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                if (acceptedVersion != FirmwareVersion.R1_5)
                {
                    peerServicesByteCount = 4;
                    bp.PutBytes(peerServices.Bytes, 0, peerServicesByteCount); // 4 byte Services field
                    GetBytesFromProtocolVersionFields(acceptedVersion, acceptedVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                }
                else
                {
                    peerServicesByteCount = 2;
                    bp.PutBytes(peerServices.Bytes, 2, peerServicesByteCount); // 2 byte Services Field
                }
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // Same length rule as the request: more than 8 bytes in total selects the 4-byte
                // services field.
                if (bp.ByteList.Count > 8)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(1).ToArray();
                /////////// Set Path Service [X] Bytes
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                // Unlike the request, an empty remainder resets both versions to R1_5 while
                // leaving the connection types untouched, so reading Bytes back yields the short
                // form again.
                if (bp.BytesLeft > 0)
                {
                    SetProtocolVersionFieldsFromBytes(bp, ref acceptedVersion, ref acceptedVersionConnType);
                    SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
                }
                else
                {
                    acceptedVersion = FirmwareVersion.R1_5;
                    oldestVersion = FirmwareVersion.R1_5;
                }
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Firmware Version", GWEnumerations.StringValueOf(acceptedVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Accepted Connection Type", acceptedVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
        }
    }

    /// <summary>
    /// Peer-to-peer keep-alive request: header, one mode byte and a 2- or 4-byte services field,
    /// with no version words in either form.
    /// </summary>
    public class LE_PEER_KEEP_ALIVE_REQUEST : LE_Header
    {
        public PeerMode peerMode;
        public PeerService peerServices;

        private int peerServicesByteCount;

        public LE_PEER_KEEP_ALIVE_REQUEST(byte[] bytes)
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();
            this.Bytes = bytes;
        }

        /// <summary>
        /// The version only picks the services width, 2 for R1_5 and 4 for anything else, and is
        /// not stored; the getter reuses that width.
        /// </summary>
        public LE_PEER_KEEP_ALIVE_REQUEST(uint id, PeerMode mode, PeerService services, FirmwareVersion version)
            : base(Opcodes.LE_PEER_KEEP_ALIVE_REQUEST, id)
        {
            peerMode = mode;
            peerServices = services;
            if (version == FirmwareVersion.R1_5)
            {
                peerServicesByteCount = 2;
            }
            else
            {
                peerServicesByteCount = 4;
            }
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                // Offset 4 - width takes the tail of the services array: width 2 writes the bytes
                // at index 2 and 3, width 4 writes all four from index 0.
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // As in the master keep-alive, the width comes from total buffer length, and the
                // decoded width is kept so reading Bytes back re-encodes the same form.
                if (bp.ByteList.Count > 8)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(1).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
    }

    /// <summary>
    /// Reply to the peer keep-alive with the identical layout and width rules; only the opcode
    /// passed to the base differs.
    /// </summary>
    public class LE_PEER_KEEP_ALIVE_RESPONSE : LE_Header
    {
        public PeerMode peerMode;
        public PeerService peerServices;

        private int peerServicesByteCount;

        public LE_PEER_KEEP_ALIVE_RESPONSE(byte[] bytes)
        {
            peerMode = new PeerMode();
            peerServices = new PeerService();
            this.Bytes = bytes;
        }

        public LE_PEER_KEEP_ALIVE_RESPONSE(uint id, PeerMode mode, PeerService services, FirmwareVersion version)
            : base(Opcodes.LE_PEER_KEEP_ALIVE_RESPONSE, id)
        {
            peerMode = mode;
            peerServices = services;
            if (version == FirmwareVersion.R1_5)
            {
                peerServicesByteCount = 2;
            }
            else
            {
                peerServicesByteCount = 4;
            }
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                if (bp.ByteList.Count > 8)
                {
                    peerServicesByteCount = 4;
                }
                else
                {
                    peerServicesByteCount = 2;
                }

                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(1).ToArray(); // Set PeerMode Byte
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray(); // Set Path Service [X] Bytes
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
    }

    /// <summary>
    /// Deregistration request has no body: Bytes is the header alone, built or parsed by the base
    /// class.
    /// </summary>
    public class LE_DEREGISTRATION_REQUEST : LE_Header
    {
        public LE_DEREGISTRATION_REQUEST(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public LE_DEREGISTRATION_REQUEST(uint id)
            : base(Opcodes.LE_DEREGISTRATION_REQUEST, id)
        {

        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
            }
        }
    }

    /// <summary>
    /// Matching response, also header-only; both directions go through base GetBytes and SetBytes
    /// with nothing appended.
    /// </summary>
    public class LE_DEREGISTRATION_RESPONSE : LE_Header
    {
        public LE_DEREGISTRATION_RESPONSE(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public LE_DEREGISTRATION_RESPONSE(uint id)
            : base(Opcodes.LE_DEREGISTRATION_RESPONSE, id)
        {

        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
            }
        }
    }
    
    /// <summary>
    /// Voting map broadcast: after the header come a 1-byte map type, a 16-bit payload length in
    /// bytes, then exactly that many payload bytes handed to VotingMapPayload.
    /// </summary>
    public class LE_DIGITALVOTING_MAP_BROADCAST : LE_Header
    {
        public MapTypeV3 mapType;
        /// <summary>
        /// Written as stored, not recomputed from Payload, so a sender must set it to the payload's
        /// byte count; two RDAC peers and one satellite peer give 2 + 3 × 11 = 35.
        /// </summary>
        public ushort mapLength; // In Bytes

        public VotingMapPayload Payload;
        public LE_DIGITALVOTING_MAP_BROADCAST(byte[] bytes)
        {
            Payload = new VotingMapPayload();
            Bytes = bytes;
        }

        /// <summary>
        /// Does not set mapType or mapLength; callers fill them along with Payload before reading
        /// Bytes.
        /// </summary>
        public LE_DIGITALVOTING_MAP_BROADCAST(uint id)
            : base(Opcodes.LE_DIGITALVOTING_MAP_BROADCAST, id)
        {
            Payload = new VotingMapPayload();
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(mapType.Bytes);
                bp.PutUShort16(mapLength);
                bp.PutBytes(Payload.Bytes);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor();
                bp.PutBytes(value);
                bp.ResetCursors();
                base.SetBytes(ref bp);
                mapType.Bytes = bp.GetBytes(1).ToArray();
                mapLength = bp.GetUShort16();
                // The length field bounds the payload read, so bytes past mapLength are left
                // unread and the payload parser only sees its own block.
                Payload.Bytes = bp.GetBytes(mapLength).ToArray();
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            mapType.FillPacketFields(ref apacket);
            Payload.FillPacketFields(ref apacket);
        }

    }

    /// <summary>
    /// Voting map payload: an RDAC peer count byte, a satellite peer count byte, then 11-byte
    /// entries, all RDAC entries first and the satellite entries after.
    /// </summary>
    public class VotingMapPayload
    {
        public byte numRdacPeers;
        public byte numSatellitePeers;
        public List<VotingMapEntry> PeerMap = new List<VotingMapEntry>();

        public VotingMapPayload()
        {

        }

        /// <summary>
        /// Decodes at once through the Bytes setter; PeerMap already exists from its field
        /// initializer, so the setter can clear it.
        /// </summary>
        public VotingMapPayload(byte[] bytes)
        {
            Bytes = bytes;
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor();
                bp.PutByte(numRdacPeers);
                bp.PutByte(numSatellitePeers);
                // Counts are written from the two byte fields, not from PeerMap, and entries go
                // out in list order; to round-trip, the counts must match the list and RDAC
                // entries must come first, since the setter assigns types by position.
                foreach (MapEntry x in PeerMap)
                {
                    bp.PutBytes(x.Bytes);
                }
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor();
                bp.PutBytes(value);
                bp.ResetCursors();

                // Counts are single bytes, so each peer kind holds at most 255 entries; the
                // payload must hold 2 + 11 × (RDAC count + satellite count) bytes.
                numRdacPeers = bp.GetByte();
                numSatellitePeers = bp.GetByte();
                // Clearing first means a second decode replaces the previous map rather than
                // appending to it.
                PeerMap.Clear();
                if (PeerMap != null && bp != null)
                {
                    // Each entry is a fixed 11-byte slice; its type is not read from the bytes but
                    // given by which loop produced it, RDAC for the first numRdacPeers entries and
                    // satellite for the rest.
                    for (int i = 0; i < numRdacPeers; i++)
                    {
                        byte[] entryBytes = bp.GetBytes(11).ToArray();
                        PeerMap.Add(new VotingMapEntry(entryBytes, VotingMapEntry.VotingMapEntryTypes.RdacPeer));
                    }
                    for (int i = 0; i < numSatellitePeers; i++)
                    {
                        byte[] entryBytes = bp.GetBytes(11).ToArray();
                        PeerMap.Add(new VotingMapEntry(entryBytes, VotingMapEntry.VotingMapEntryTypes.SatellitePeer));
                    }
                }
            }
        }

        public void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of RDAC Peers", numRdacPeers.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of Satellite Peers", numSatellitePeers.ToString(), true);
            int count = 0;
            // Entries are passed the numbers 1, 2, 3 and so on in list order.
            foreach (MapEntry entry in PeerMap)
            {
                count++;
                entry.FillPacketFields(ref apacket, count);
                
            }
        }

       
    }
    /////////////// Port and Version V3 ///////////////
    public class LE_HeaderV3 : IP
    {
        /// <summary>
        /// Width of the connection-type part of each version word: a 16-bit word holds a 6-bit
        /// connection type above a 10-bit firmware version.
        /// </summary>
        public const int BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD = 6;
        /// <summary>
        /// The firmware version that is supported
        /// </summary>
        public FirmwareVersion currentVersion;
        /// <summary>
        /// The connection type that is used by the current version
        /// </summary>
        public LinkProtocolSystemID currentVersionConnType;
        /// <summary>
        /// The oldest version that is accepted
        /// </summary>
        public FirmwareVersion oldestVersion;

        /// <summary>
        /// Oldest link protocol accepted
        /// </summary>
        public LinkProtocolSystemID oldestVersionConnType;

        /// <summary>
        /// Parameterless form reached by the byte-array constructors of derived classes, whose
        /// Bytes setters then fill the header and version fields.
        /// </summary>
        public LE_HeaderV3()
            : base()
        {
        }

        public LE_HeaderV3(Opcodes op, uint id,
                           FirmwareVersion currVer, LinkProtocolSystemID currVerConnType,
                           FirmwareVersion oldVer, LinkProtocolSystemID oldVerConnType)
            : base(op, id)
        {
            currentVersion = currVer;
            currentVersionConnType = currVerConnType;
            oldestVersion = oldVer;
            oldestVersionConnType = oldVerConnType;
        }

        /// <summary>
        /// Writes two 16-bit words, accepted or current version first and oldest second; each is a
        /// control byte followed by the low byte of the version.
        /// </summary>
        protected void GetBytesFromProtocolVersionFields(FirmwareVersion acceptedVersion, LinkProtocolSystemID acceptedVersionConnType,
                                     FirmwareVersion oldestVersion, LinkProtocolSystemID oldestVersionConnType, ref BitProcessor bp)
        {
            byte ver = 0;
            byte con = 0;
            ver |= (byte)acceptedVersion;
            // The version's high byte lands in the low bits of the control byte, and the
            // connection type is shifted up 2 and masked to the top six bits. Version 0x0105 with
            // type 3 gives control 0x01 | 0x0C = 0x0D and bytes 0x0D 0x05.
            con |= (byte)((ushort)acceptedVersion >> 8);
            con |= (byte)(((byte)acceptedVersionConnType << 2) & 0xFC);
            bp.PutByte(con);
            bp.PutByte(ver);

            // Both locals are cleared before the oldest pair, because each is built by OR-ing into
            // it.
            ver = 0;
            con = 0;
            ver |= (byte)oldestVersion;
            con |= (byte)((ushort)oldestVersion >> 8);
            con |= (byte)(((byte)oldestVersionConnType << 2) & 0xFC);
            bp.PutByte(con);
            bp.PutByte(ver);
        }

        /// <summary>
        /// Reads one 16-bit word and splits it: the top 6 bits become the connection type and the
        /// low 10 bits the firmware version. Callers invoke it twice, in the same order the getter
        /// writes, current or accepted first and oldest second.
        /// </summary>
        protected void SetProtocolVersionFieldsFromBytes(BitProcessor bp, ref FirmwareVersion currentVersion, ref LinkProtocolSystemID currentVersionConnType)
        {
            UInt16 fver = bp.GetUShort16();
            // Shifting right by 10 leaves the top six bits; for the word 0x0D05 this gives 3.
            currentVersionConnType = (LinkProtocolSystemID)(fver >> 10);
            // Shifting left by 6 inside the ushort drops the type bits, and shifting back right by
            // 6 restores the version in the low 10 bits: 0x0D05 becomes 0x4140, then 0x0105. The
            // left shift uses the constant and the right shift a literal 6, so both must change
            // together.
            fver <<= BITS_IN_LINK_PROTOCOL_SYSTEM_ID_FIELD;
            fver >>= 6;
            currentVersion = (FirmwareVersion)fver;
        }

        /// <summary>
        /// Besides the four version fields, sets the Site ID setting from PeerID; derived classes
        /// call this first and then add their own fields.
        /// </summary>
        public virtual void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            apacket.Decoder.SetSettingByName("Site ID", PeerID.SiteID.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Firmware Version", GWEnumerations.StringValueOf(currentVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Current Connection Type", currentVersionConnType.ToString(), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Firmware Version", GWEnumerations.StringValueOf(oldestVersion), true);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Oldest Usable Connection Type", oldestVersionConnType.ToString(), true);
        }
    }

    /// <summary>
    /// V3 master registration request: header, a 2-byte mode, 4 services bytes, a leading channel
    /// ID byte, then the current and oldest version words, which are always present.
    /// </summary>
    public class LE_MASTER_REGISTRATION_REQUEST_V3 : LE_HeaderV3
    {
        public PeerModeV3 peerMode;
        public PeerServiceV3 peerServices;
        public byte leadingChannelID;

        private int peerServicesByteCount;

        public LE_MASTER_REGISTRATION_REQUEST_V3(byte[] bytes)
        {
            peerMode = new PeerModeV3();
            peerServices = new PeerServiceV3();
            this.Bytes = bytes;
        }

        public LE_MASTER_REGISTRATION_REQUEST_V3(uint id, PeerModeV3 mode, byte leadChanId, PeerServiceV3 services,
                                                 FirmwareVersion currentver, LinkProtocolSystemID currenttype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_REGISTRATION_REQUEST, id, currentver, currenttype, oldestver, oldesttype)
        {
            peerMode = mode;
            peerServices = services;
            leadingChannelID = leadChanId;
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();

                bp.PutBytes(peerMode.Bytes);

                // V3 always uses the 4-byte services field, so the offset 4 - 4 is 0 and the whole
                // array is written.
                peerServicesByteCount = 4;
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);

                bp.PutByte(leadingChannelID);


                GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                peerServicesByteCount = 4;

                base.SetBytes(ref bp);
                // Mode is read as 2 bytes here, so the buffer must be laid out for PeerModeV3
                // rather than the 1-byte legacy mode.
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                // Path Service [X] Bytes
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                leadingChannelID = bp.GetByte();

                // No remaining-bytes check guards these reads, so the buffer must contain both
                // version words after the leading channel ID.
                SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
    }

    /// <summary>
    /// V3 registration response, laid out like the request with a 16-bit peer count between the
    /// leading channel ID and the version words.
    /// </summary>
    public class LE_MASTER_REGISTRATION_RESPONSE_V3 : LE_HeaderV3
    {
        public PeerModeV3 peerMode;
        public PeerServiceV3 peerServices;
        public byte leadingChannelID;
        public ushort numPeers;
        
        private int peerServicesByteCount;
        
        public LE_MASTER_REGISTRATION_RESPONSE_V3(byte[] bytes)
        {
            peerMode = new PeerModeV3();
            peerServices = new PeerServiceV3();
            this.Bytes = bytes;
        }

        /// <summary>
        /// Argument order differs from the request, with services before leadChanId; numPeers is
        /// not a parameter and stays 0 until assigned.
        /// </summary>
        public LE_MASTER_REGISTRATION_RESPONSE_V3(uint id, PeerModeV3 mode, PeerServiceV3 services, byte leadChanId,
                                                  FirmwareVersion acceptedver, LinkProtocolSystemID acceptedtype, FirmwareVersion oldestver, LinkProtocolSystemID oldesttype)
            : base(Opcodes.LE_MASTER_REGISTRATION_RESPONSE, id, acceptedver, acceptedtype, oldestver, oldesttype)
        {
            peerMode = mode;
            peerServices = services;
            leadingChannelID = leadChanId;
        }

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);

                peerServicesByteCount = 4;
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount); // Set Path Service [X] Bytes
                bp.PutByte(leadingChannelID);
                // numPeers follows leadingChannelID and precedes the version words, and the setter
                // reads them back in that same order.
                bp.PutUShort16(numPeers);

                GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                peerServicesByteCount = 4;

                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                leadingChannelID = bp.GetByte();
                numPeers = bp.GetUShort16();

                SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Reported Number of Peers", numPeers.ToString(), true);
        }
    }

    /// <summary>
    /// V3 map request: header, a 1-byte map type, then the two version words, which the setter
    /// reads without a length check.
    /// </summary>
    public class LE_NOTIFICATION_MAP_REQUEST_V3 : LE_HeaderV3
    {
        public MapTypeV3 MapType;
        public LE_NOTIFICATION_MAP_REQUEST_V3(byte[] bytes)
        {
            this.Bytes = bytes;
        }

        public LE_NOTIFICATION_MAP_REQUEST_V3(uint id, MapTypeV3 mapType,
            FirmwareVersion currVer, LinkProtocolSystemID currVerConnType, FirmwareVersion oldVer, LinkProtocolSystemID oldVerConnType)
            : base(Opcodes.LE_NOTIFICATION_MAP_REQUEST, id,
             currVer, currVerConnType, oldVer, oldVerConnType)
        {
            MapType = mapType;
        }
        
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(MapType.Bytes);
                GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                // Map type is one byte; the version words follow immediately in
                // current-then-oldest order.
                MapType.Bytes = bp.GetBytes(1).ToArray();

                SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            MapType.FillPacketFields(ref apacket);
        }
    }

    #region Port and version v3 structs
    /// <summary>
    /// Base for V3 map entries: Bytes is a virtual auto-property that only stores the array it is
    /// given, and the default FillPacketFields adds nothing, so a subclass must override them for
    /// an entry to have a layout or display fields.
    /// </summary>
    public class MapEntryV3
    {
        public virtual byte[] Bytes { get; set; }
        public virtual void FillPacketFields(ref GenWatchPacketClasses.GenWatch3DataPacket apacket, int entryNumber)
        {

        }
    }

   

    #endregion
}
