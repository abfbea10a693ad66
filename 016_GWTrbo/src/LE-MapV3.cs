/*
 * Converts V3 link-establishment messages and the map entries they carry between raw byte arrays
 * and typed fields, and copies those fields into a GenWatch3DataPacket decoder for display. Every
 * message class follows one pattern. The byte-array constructor prepares its sub-objects and then
 * assigns Bytes, whose setter parses the fields in wire order, and the getter rebuilds that same
 * order through a BitProcessor. In the LE_HeaderV3 messages the base class writes and reads the
 * header first and the protocol version fields last, with the message's own fields in between. Map
 * broadcasts choose an entry type from the map type and size the entries from the map length, and
 * FillPacketFields walks the same nesting, numbering entries from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using Genesis;
using GenWatchHelper;
using GenWatchTools;
using GenWatchPacketClasses;

namespace GW_Trbo
{
    #region System Wide Map Entry
    /// <summary>
    /// One 13-byte entry of a system-wide peer map: a 4-byte peer ID, a 4-byte IPv4 address, a
    /// 2-byte port, a 2-byte peer mode and a 1-byte leading channel ID, in that order in both
    /// directions of Bytes.
    /// </summary>
    public class SystemWideMapEntryV3 : MapEntryV3
    {
        #region Public Member Variables

        public PeerIDField remPeerID;
        public System.Net.IPAddress remIPAddr;
        public System.UInt16 remPort;
        public IP.PeerModeV3 remPeerMode;
        public byte leadingChannelID; 
        #endregion

        #region Constructors

        /// <summary>
        /// Parses a received entry. remPeerID is created first because the Bytes setter writes into
        /// remPeerID.Bytes rather than assigning a new object.
        /// </summary>
        public SystemWideMapEntryV3(byte[] bytes) : base()
        {
            remPeerID = new PeerIDField();
            Bytes = bytes;
        }
        /// <summary>
        /// Builds an entry to send from a site number and an ID combined into a PeerIDField; no
        /// bytes are parsed here.
        /// </summary>
        public SystemWideMapEntryV3(byte site,uint id,IPAddress addr, ushort port, IP.PeerModeV3 mode, byte leadChanId) : base()
        {
            remPeerID = new PeerIDField(site, id);
            remIPAddr = addr;
            remPort = port;
            remPeerMode = mode;
            leadingChannelID = leadChanId;
        }
        #endregion

        #region Public Member Functions
        public override byte[] Bytes
        {
            get
            {
                // A fresh BitProcessor is filled field by field, so the output length is the sum
                // of the parts: 13 bytes when the peer ID gives 4 bytes and the peer mode gives 2.
                BitProcessor bp = new BitProcessor();
                bp.PutBytes(remPeerID.Bytes);
                // The address is packed as one 32-bit value through GetUIntFromAddress, so it goes
                // out through the same PutUInt32 call as other integers.
                bp.PutUInt32(GetUIntFromAddress(remIPAddr));
                bp.PutUShort16(remPort);
                bp.PutBytes(remPeerMode.Bytes);
                bp.PutByte(leadingChannelID);

                return bp.ByteList.ToArray();
            }
            set
            {
                // Reads must follow the getter's order exactly. The fixed widths 4, 4, 2, 2 and 1
                // locate each field, so changing one width shifts every field after it.
                BitProcessor bp = new BitProcessor(value);
                remPeerID.Bytes = bp.GetBytes(4).ToArray();
                // The raw 32-bit value is turned back into dotted-decimal form by
                // GetAddressFromUInt.
                remIPAddr = GetAddressFromUInt(bp.GetUInt32());
                remPort = bp.GetUShort16();
                remPeerMode.Bytes = bp.GetBytes(2).ToArray();
                leadingChannelID = bp.GetByte();
            }
        }
        /// <summary>
        /// Calls the base first so its fields come before this entry's. It then adds fields named
        /// with a "Map Entry N" prefix, where N is the 1-based position passed in by the
        /// broadcast's loop. The peer mode flags get one field each, and the two slot assignments
        /// are shown through GWEnumerations.StringValueOf.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket,int entryNumber)
        {
            base.FillPacketFields(ref apacket,entryNumber);
            string prefix = "Map Entry " + entryNumber.ToString();
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer ID", remPeerID.PeerID.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " IP Address", remIPAddr.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Port", remPort.ToString());

            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Status", remPeerMode.Status.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Slot 1 Assignment", GWEnumerations.StringValueOf(remPeerMode.Slot1Assignment));
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Slot 2 Assignment", GWEnumerations.StringValueOf(remPeerMode.Slot2Assignment));
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Master", remPeerMode.PrimaryMasterPeer.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Remote Third Party Application", remPeerMode.ThirdPartyApplication.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Slave", remPeerMode.XnlSlaveDevice.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: XNL Master", remPeerMode.XnlMasterDevice.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: LCP Site Peer", remPeerMode.LcpSitePeer.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: No Link Establishment With Data Revert", remPeerMode.NoLinkEstablishmentWithDataRevert.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: MNIS", remPeerMode.Mnis.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Digital Voting Enabled", remPeerMode.DigitalVotingEnabled.ToString());
        }
        #endregion

        #region Private Member Functions
        private IPAddress GetAddressFromUInt(uint addr)
        {
            StringBuilder addrString = new StringBuilder();

            BitProcessor bp = new BitProcessor();
            bp.PutUInt32(addr);
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString());
            return IPAddress.Parse(addrString.ToString());
            
        }

        /// <summary>
        /// Reverse of GetAddressFromUInt: the address bytes are written, the cursors are reset, and
        /// four bytes are read back as one 32-bit value. An IPv4 address supplies exactly four
        /// bytes.
        /// </summary>
        private uint GetUIntFromAddress(IPAddress addr)
        {
            BitProcessor bp = new BitProcessor();
            bp.PutBytes(addr.GetAddressBytes());
            bp.ResetCursors();
            return bp.GetUInt32();
        }
        #endregion
    }
    #endregion

    #region Master Peer Programming Map Entry
    /// <summary>
    /// Payload of a master peer programming map: a one-byte talkgroup count followed by that many
    /// 3-byte TalkgroupMapEntryV3 records. n talkgroups take 1 + 3n bytes, so 4 talkgroups take 13.
    /// </summary>
    public class MasterPeerProgrammingMapEntryV3 : MapEntryV3
    {
        #region Public Member Variables

        /// <summary>
        /// Read from the first payload byte. The getter writes this field as stored rather than
        /// TalkgroupList.Count, so whoever edits the list must keep the two in step.
        /// </summary>
        public byte numConfiguredTalkgroups;
        public List<TalkgroupMapEntryV3> TalkgroupList;

        #endregion

        #region Constructors
        /// <summary>
        /// The list is created before Bytes is assigned because the setter appends to it.
        /// </summary>
        public MasterPeerProgrammingMapEntryV3(byte[] bytes): base()
        {
            TalkgroupList = new List<TalkgroupMapEntryV3>();
            Bytes = bytes;
        }
        #endregion

        #region Public Member Functions
        /// <summary>
        /// Writes the count, then each talkgroup's 3 bytes in list order, matching the order the
        /// setter reads them.
        /// </summary>
        public override byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor();
                bp.PutByte(numConfiguredTalkgroups);
                foreach (TalkgroupMapEntryV3 tg in TalkgroupList) 
                {
                    bp.PutBytes(tg.Bytes);
                }
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                numConfiguredTalkgroups = bp.GetByte();
                // Reads exactly as many 3-byte slices as the count says. A count of zero reads
                // nothing and leaves the list empty, while a count of 255 expects 765 more bytes.
                for (int i = 0; i < numConfiguredTalkgroups;i++)
                {
                    TalkgroupMapEntryV3 tg = new TalkgroupMapEntryV3(bp.GetBytes(3).ToArray());
                    TalkgroupList.Add(tg);
                }
            }
        }
        /// <summary>
        /// Writes the count field, then lets each talkgroup add its own fields in list order.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket,int entryNumber)
        {
            base.FillPacketFields(ref apacket,entryNumber);
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of Configured Talkgroups", numConfiguredTalkgroups.ToString());
            foreach (TalkgroupMapEntryV3 t in TalkgroupList)
            {
                t.FillPacketFields(ref apacket);
            }
        }
        #endregion
    }

    /// <summary>
    /// One 3-byte talkgroup record: a 1-byte talkgroup ID and a 2-byte configured site list held as
    /// an IP.ConfiguredSiteList.
    /// </summary>
    public class TalkgroupMapEntryV3
    {
        #region Public Member Variables
        public byte talkgroupID;
        public IP.ConfiguredSiteList configuredSiteBits; 
        #endregion

        #region Constructors
        public TalkgroupMapEntryV3(byte[] bytes)
        {
            Bytes = bytes;
        } 
        #endregion

        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor();
                bp.PutByte(talkgroupID);
                // The site list goes out in its 16-bit numeric form, ListAsNumber, matching the 2
                // bytes the setter reads.
                bp.PutUShort16(configuredSiteBits.ListAsNumber);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                talkgroupID = bp.GetByte();
                // A new ConfiguredSiteList is built from the two bytes that follow the ID.
                configuredSiteBits = new IP.ConfiguredSiteList(bp.GetBytes(2).ToArray());
            }
        }

        /// <summary>
        /// Adds the talkgroup ID, then hands the packet and that same ID to the site list so it can
        /// add its own fields.
        /// </summary>
        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Map Entry: Talkgroup ID", this.talkgroupID.ToString());
            this.configuredSiteBits.FillPacketFields(ref apacket, this.talkgroupID);
        }
        #endregion
    }
    #endregion

    #region LE_NOTIFICATION_MAP_BROADCAST_V3
    /// <summary>
    /// Map broadcast message. After the base header come a 1-byte map type, a 2-byte map length in
    /// bytes, the map entries, and finally the current and oldest protocol version fields.
    /// </summary>
    public class LE_NOTIFICATION_MAP_BROADCAST_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion

        #region Public Member Variables

        public IP.MapTypeV3 mapType;
        public UInt16 mapLength;
        /// <summary>
        /// Holds SystemWideMapEntryV3 items for a system map, or a single
        /// MasterPeerProgrammingMapEntryV3 for a master programming map. The shared base type lets
        /// one loop serialize and display either kind.
        /// </summary>
        public List<MapEntryV3> PeerMap;
        #endregion

        #region Constructors
        public LE_NOTIFICATION_MAP_BROADCAST_V3(byte[] bytes)
            : base()
        {
            PeerMap = new List<MapEntryV3>();
            Bytes = bytes;
        }

        /// <summary>
        /// Builds a broadcast to send with the opcode fixed to LE_NOTIFICATION_MAP_BROADCAST.
        /// PeerMap starts empty and mapLength at zero, and the getter writes both as they stand, so
        /// they must be set before serializing.
        /// </summary>
        public LE_NOTIFICATION_MAP_BROADCAST_V3(uint id,IP.MapTypeV3 mtype,IP.FirmwareVersion currVer, IP.LinkProtocolSystemID currVerConnType,IP.FirmwareVersion oldVer,IP.LinkProtocolSystemID oldVerConnType)
            : base(IP.Opcodes.LE_NOTIFICATION_MAP_BROADCAST, id,currVer,currVerConnType,oldVer,oldVerConnType)
        {
            mapType = mtype;
            PeerMap = new List<MapEntryV3>();
        }
        #endregion

        #region Public Member Functions

        /// <summary>
        /// Getter and setter must keep the same field order, because nothing in the bytes marks
        /// where one field ends and the next begins.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                // base.GetBytes starts the processor with the header fields. The version fields
                // are appended last, so the setter finds them after the map.
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(mapType.Bytes);
                // mapLength is written from the field, not computed, so it must match the entry
                // bytes: 13 per system map entry, or 1 + 3n for a programming map with n
                // talkgroups.
                bp.PutUShort16(mapLength);
                foreach (MapEntryV3 I in PeerMap)
                {
                    bp.PutBytes(I.Bytes);
                }
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                // Loads the input into a processor built with the false flag and resets its
                // cursors before any read, the same sequence the voting broadcast uses.
                BitProcessor bp = new BitProcessor(false);
                bp.PutBytes(value);
                bp.ResetCursors();
                base.SetBytes(ref bp);
                mapType.Bytes = bp.GetBytes(1).ToArray();
                mapLength = bp.GetUShort16();
                // Clearing makes a repeated assignment replace the previous map instead of adding
                // to it.
                PeerMap.Clear();

                // Only these two map types are turned into entries; for any other map type PeerMap
                // stays empty.
                if (mapType.SystemMap)
                {
                    // Each system map entry is 13 bytes, so the entry count is the map length
                    // divided by 13, with any remainder dropped. A length of 39 gives 3 entries.
                    int numPeers = mapLength / 13;
                    if (PeerMap != null && bp != null)
                    {
                        for (int i = 0; i < numPeers; i++)
                        {
                            byte[] bytes = (bp.GetBytes(13).ToArray());
                            PeerMap.Add(new SystemWideMapEntryV3(bytes));
                        }
                    }
                }
                else if (mapType.MasterProgrammingMap)
                {
                    // The whole map length is handed to one programming map entry, which reads its
                    // own talkgroup count from the first byte.
                    byte[] tems = bp.GetBytes(mapLength).ToArray();
                    MasterPeerProgrammingMapEntryV3 peg = new MasterPeerProgrammingMapEntryV3(tems);
                    PeerMap.Add(peg);
                }

                // The current version pair is read before the oldest pair, the same order the
                // getter writes them.
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);

            }
        }

        /// <summary>
        /// Adds the header and map type fields, then the entries. Entries are numbered from 1
        /// because count is incremented before each call, giving the prefixes "Map Entry 1", "Map
        /// Entry 2" and so on.
        /// </summary>
        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            mapType.FillPacketFields(ref apacket);
            int count = 0;
            foreach (MapEntryV3 m in PeerMap)
            {
                count++;
                m.FillPacketFields(ref apacket,count);
            }
        }
        #endregion
    }
    #endregion

    #region LE_MASTER_KEEP_ALIVE_REQUEST_V3
    /// <summary>
    /// Master keep-alive request: the header, a 2-byte peer mode, 4 bytes of peer services, a
    /// 1-byte leading channel ID, then the version fields.
    /// </summary>
    public class LE_MASTER_KEEP_ALIVE_REQUEST_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion

        #region Public Member Variables
        public IP.PeerModeV3 peerMode;
        public IP.PeerServiceV3 peerServices;
        public byte leadingChannelID;
        /// <summary>
        /// Width of the peer services field on the wire. Both the getter and the setter set it to 4
        /// before using it.
        /// </summary>
        private int peerServicesByteCount;
        #endregion

        #region Constructors
        public LE_MASTER_KEEP_ALIVE_REQUEST_V3(byte[] bytes)
            : base()
        {
            peerMode = new IP.PeerModeV3();
            peerServices = new IP.PeerServiceV3();
            Bytes = bytes;
        }

        /// <summary>
        /// Stores the given mode and services objects as passed, with the opcode fixed to
        /// LE_MASTER_KEEP_ALIVE_REQUEST.
        /// </summary>
        public LE_MASTER_KEEP_ALIVE_REQUEST_V3(uint id, IP.PeerModeV3 mode, IP.PeerServiceV3 services, byte leadChanId, IP.FirmwareVersion currentver, IP.LinkProtocolSystemID currenttype, IP.FirmwareVersion oldestver, IP.LinkProtocolSystemID oldesttype)
            : base(IP.Opcodes.LE_MASTER_KEEP_ALIVE_REQUEST, id,currentver,currenttype,oldestver,oldesttype)
        {
            peerMode = mode;
            peerServices = services;
            leadingChannelID = leadChanId;
        }
        #endregion

        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                peerServicesByteCount = 4;
                // The arguments select offset 0 and a length of peerServicesByteCount, so the
                // services field takes 4 bytes in this message.
                bp.PutBytes(peerServices.Bytes, 0, peerServicesByteCount);
                bp.PutByte(leadingChannelID);
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                // base.SetBytes consumes the header first. The fixed widths 2, 4 and 1 then locate
                // the peer mode, the services and the leading channel ID, ahead of the version
                // fields.
                BitProcessor bp = new BitProcessor(value);
                peerServicesByteCount = 4;
                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                leadingChannelID = bp.GetByte();
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
        #endregion


    }
    #endregion

    #region LE_MASTER_KEEP_ALIVE_RESPONSE_V3
    /// <summary>
    /// Master keep-alive response. It has the same wire layout and parsing as the request, but a
    /// different opcode, and it takes its mode and services from one PeerModeAndServices value.
    /// </summary>
    public class LE_MASTER_KEEP_ALIVE_RESPONSE_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion
        #region Public Member Variables
        public IP.PeerModeV3 peerMode;
        public IP.PeerServiceV3 peerServices;
        public byte leadingChannelID;
        private int peerServicesByteCount;
        #endregion

        #region Constructors
        public LE_MASTER_KEEP_ALIVE_RESPONSE_V3(byte[] bytes)
            : base()
        {
            peerMode = new IP.PeerModeV3();
            peerServices = new IP.PeerServiceV3();
            Bytes = bytes;
        }
        /// <summary>
        /// The mode and services come from the peerModeV3 and peerServicesV3 members of pmas.
        /// </summary>
        public LE_MASTER_KEEP_ALIVE_RESPONSE_V3(uint id, PeerModeAndServices pmas, byte leadChanId, IP.FirmwareVersion currentver, IP.LinkProtocolSystemID currenttype, IP.FirmwareVersion oldestver, IP.LinkProtocolSystemID oldesttype)
            : base(IP.Opcodes.LE_MASTER_KEEP_ALIVE_RESPONSE, id, currentver, currenttype, oldestver, oldesttype)
        {
            peerMode = pmas.peerModeV3;
            peerServices = pmas.peerServicesV3;
            leadingChannelID = leadChanId;
        }
        #endregion

        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                peerServicesByteCount = 4;
                bp.PutBytes(peerServices.Bytes, 0, peerServicesByteCount);
                bp.PutByte(leadingChannelID);
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                // Mirrors the getter: the header, a 2-byte mode, 4 bytes of services, a 1-byte
                // leading channel ID, then the current and oldest version fields.
                BitProcessor bp = new BitProcessor(value);
                peerServicesByteCount = 4;
                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                leadingChannelID = bp.GetByte();
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }
        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
        #endregion
    }
    #endregion

    #region LE_PEER_KEEP_ALIVE_REQUEST_V3
    /// <summary>
    /// Peer keep-alive request: the header, a 2-byte peer mode, 4 bytes of peer services and the
    /// version fields. Unlike the master messages, it carries no leading channel ID.
    /// </summary>
    public class LE_PEER_KEEP_ALIVE_REQUEST_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion
        #region Public Member Variables
        public IP.PeerModeV3 peerMode;
        public IP.PeerServiceV3 peerServices;
        private int peerServicesByteCount;
        #endregion

        #region Constructors
        public LE_PEER_KEEP_ALIVE_REQUEST_V3(byte[] bytes)
            : base()
        {
            peerMode = new IP.PeerModeV3();
            peerServices = new IP.PeerServiceV3();
            Bytes = bytes;
        }
        public LE_PEER_KEEP_ALIVE_REQUEST_V3(uint id, IP.PeerModeV3 mode, IP.PeerServiceV3 services, IP.FirmwareVersion currVer, IP.LinkProtocolSystemID currVerConnType, IP.FirmwareVersion oldVer, IP.LinkProtocolSystemID oldVerConnType)
            : base(IP.Opcodes.LE_PEER_KEEP_ALIVE_REQUEST, id, currVer, currVerConnType, oldVer, oldVerConnType)
        {
            peerMode = mode;
            peerServices = services;
            // Set here because the getter reads the count, and an object built by this constructor
            // never runs the setter, which is the other place it is assigned.
            peerServicesByteCount = 4;
        }

        #endregion
        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                // The offset argument is 4 - peerServicesByteCount, so the copy covers the last
                // peerServicesByteCount bytes of a 4-byte services array. With the count at 4, the
                // offset is 0 and all four bytes go out.
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // Set before parsing so the read width is 4, even for an object built from the
                // byte-array constructor.
                peerServicesByteCount = 4;
                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
        #endregion
    }
    #endregion

    #region LE_PEER_KEEP_ALIVE_RESPONSE_V3
    /// <summary>
    /// Peer keep-alive response, with the same layout, parsing and display as the peer request but
    /// a different opcode.
    /// </summary>
    public class LE_PEER_KEEP_ALIVE_RESPONSE_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion
        #region Public Member Variables
        public IP.PeerModeV3 peerMode;
        public IP.PeerServiceV3 peerServices;
        private int peerServicesByteCount;
        #endregion

        #region Constructors
        public LE_PEER_KEEP_ALIVE_RESPONSE_V3(byte[] bytes)
            : base()
        {
            peerMode = new IP.PeerModeV3();
            peerServices = new IP.PeerServiceV3();
            Bytes = bytes;
        }
        public LE_PEER_KEEP_ALIVE_RESPONSE_V3(uint id, IP.PeerModeV3 mode, IP.PeerServiceV3 services, IP.FirmwareVersion currVer, IP.LinkProtocolSystemID currVerConnType, IP.FirmwareVersion oldVer, IP.LinkProtocolSystemID oldVerConnType)
            : base(IP.Opcodes.LE_PEER_KEEP_ALIVE_RESPONSE, id, currVer, currVerConnType, oldVer, oldVerConnType)
        {
            peerMode = mode;
            peerServices = services;
            peerServicesByteCount = 4;
        }

        #endregion

        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(peerMode.Bytes);
                // Same offset rule as the request: with peerServicesByteCount at 4, the copy
                // starts at offset 0.
                bp.PutBytes(peerServices.Bytes, 4 - peerServicesByteCount, peerServicesByteCount);
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                peerServicesByteCount = 4;
                base.SetBytes(ref bp);
                peerMode.Bytes = bp.GetBytes(2).ToArray();
                peerServices.Bytes = bp.GetBytes(peerServicesByteCount).ToArray();
                
                
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            peerMode.FillPacketFields(ref apacket);
            peerServices.FillPacketFields(ref apacket);
        }
        #endregion
    }
    #endregion

    #region LE_DEREGISTRATION_REQUEST_V3
    /// <summary>
    /// Deregistration request. It carries only the header and the two protocol version fields, so
    /// nothing sits between them.
    /// </summary>
    public class LE_DEREGISTRATION_REQUEST_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion
        #region Public Member Variables
        #endregion

        #region Constructors
        public LE_DEREGISTRATION_REQUEST_V3(byte[] bytes)
            : base()
        {
            Bytes = bytes;
        }
        /// <summary>
        /// Only the opcode, ID and version fields are set, since the message has no other fields.
        /// </summary>
        public LE_DEREGISTRATION_REQUEST_V3(uint id, IP.FirmwareVersion currVer, IP.LinkProtocolSystemID currVerConnType, IP.FirmwareVersion oldVer, IP.LinkProtocolSystemID oldVerConnType)
            : base(IP.Opcodes.LE_DEREGISTRATION_REQUEST,id,currVer,currVerConnType,oldVer,oldVerConnType)
        {
        }

        #endregion
        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }
        #endregion
    }
    #endregion

    #region LE_DEREGISTRATION_RESPONSE_V3
    /// <summary>
    /// Deregistration response, with the same header-plus-version layout as the request.
    /// </summary>
    public class LE_DEREGISTRATION_RESPONSE_V3 : LE_HeaderV3
    {
        #region Protected Member Variables
        #endregion

        #region Public Member Variables
        #endregion

        #region Constructors
        public LE_DEREGISTRATION_RESPONSE_V3(byte[] bytes)
            : base()
        {
            Bytes = bytes;
        }
        public LE_DEREGISTRATION_RESPONSE_V3(uint id,IP.FirmwareVersion currVer, IP.LinkProtocolSystemID currVerConnType, IP.FirmwareVersion oldVer, IP.LinkProtocolSystemID oldVerConnType)
            : base(IP.Opcodes.LE_DEREGISTRATION_RESPONSE,id,currVer,currVerConnType,oldVer,oldVerConnType)
        {
        }
        #endregion

        #region Public Member Functions
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                base.GetBytesFromProtocolVersionFields(currentVersion, currentVersionConnType, oldestVersion, oldestVersionConnType, ref bp);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                base.SetBytes(ref bp);
                base.SetProtocolVersionFieldsFromBytes(bp, ref currentVersion, ref currentVersionConnType);
                base.SetProtocolVersionFieldsFromBytes(bp, ref oldestVersion, ref oldestVersionConnType);
            }
        }
        #endregion
    }
    #endregion

    #region LE_DIGITAL_VOTING_MAP_BROADCAST_V3
    /// <summary>
    /// Digital voting map broadcast. It derives from LE_Header rather than LE_HeaderV3, and its
    /// bytes hold the header, a 1-byte map type, a 2-byte map length and a voting payload of that
    /// length, with no protocol version fields.
    /// </summary>
    public class LE_DIGITALVOTING_MAP_BROADCAST_V3 : LE_Header
    {
        #region Protected Member Variables
        #endregion
        #region Public Member Variables
        public IP.MapTypeV3 mapType;
        public UInt16 mapLength;
        public VotingMapPayloadV3 Payload;
        #endregion

        #region Constructors
        public LE_DIGITALVOTING_MAP_BROADCAST_V3(byte[] bytes)
            : base()
        {
            Payload = new VotingMapPayloadV3();
            Bytes = bytes;
        }

        /// <summary>
        /// Payload starts empty, and mapType and mapLength keep their defaults until set. The
        /// getter writes all three as they stand.
        /// </summary>
        public LE_DIGITALVOTING_MAP_BROADCAST_V3(uint id)
            : base(IP.Opcodes.LE_DIGITALVOTING_MAP_BROADCAST, id)
        {
            Payload = new VotingMapPayloadV3();
        }
        #endregion

        #region Public Member Functions

        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = base.GetBytes();
                bp.PutBytes(mapType.Bytes);
                bp.PutUShort16(mapLength);
                // mapLength is written from the field, so it must equal the payload size: 2 + 12 ×
                // (RDAC peers + satellite peers).
                bp.PutBytes(Payload.Bytes);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(false);
                bp.PutBytes(value);
                bp.ResetCursors();
                base.SetBytes(ref bp);
                mapType.Bytes = bp.GetBytes(1).ToArray();
                mapLength = bp.GetUShort16();
                // Exactly mapLength bytes are passed to the payload, which reads its two counts
                // and its entries from them.
                Payload.Bytes = bp.GetBytes(mapLength).ToArray();
            }
        }

        public override void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            base.FillPacketFields(ref apacket);
            mapType.FillPacketFields(ref apacket);
            Payload.FillPacketFields(ref apacket);
        }
        #endregion
    }
    #endregion

    #region VotingMapPayloadV3
    /// <summary>
    /// Payload of the voting map: a 1-byte RDAC peer count, a 1-byte satellite peer count, then the
    /// RDAC entries followed by the satellite entries, 12 bytes each. For example, 2 RDAC peers and
    /// 1 satellite peer take 2 + 36 = 38 bytes.
    /// </summary>
    public class VotingMapPayloadV3
    {
        #region Public Member Variables
        public byte numRdacPeers;
        public byte numSatellitePeers;
        /// <summary>
        /// Initialized at declaration so that both constructors get a list and the setter can clear
        /// it.
        /// </summary>
        public List<VotingMapEntryV3> PeerMap = new List<VotingMapEntryV3>(); 
        #endregion

        #region Public Member Functions
        public VotingMapPayloadV3() { }
        public VotingMapPayloadV3(byte[] bytes)
        {
            Bytes = bytes;
        }


        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor();
                // The two counts are written from the fields, not counted from PeerMap. The list
                // must therefore hold that many entries, with every RDAC entry ahead of the
                // satellite ones, for the receiver's split by position to match.
                bp.PutByte(numRdacPeers);
                bp.PutByte(numSatellitePeers);
                foreach (VotingMapEntryV3 mape in this.PeerMap)
                {
                    bp.PutBytes(mape.Bytes);
                }
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor();
                bp.PutBytes(value);
                bp.ResetCursors();
                this.numRdacPeers = bp.GetByte();
                this.numSatellitePeers = bp.GetByte();
                // Cleared so that a repeated assignment replaces the old entries.
                PeerMap.Clear();
                if (PeerMap != null && bp != null)
                {
                    // The first numRdacPeers entries are tagged RdacPeer and the rest
                    // SatellitePeer, because the bytes give an entry's type only by its position.
                    for (int i = 0; i < this.numRdacPeers; i++)
                    {
                        byte[] bytes = (bp.GetBytes(12).ToArray());
                        PeerMap.Add(new VotingMapEntryV3(bytes,VotingMapEntryV3.VotingMapEntryTypes.RdacPeer));
                    }

                    for (int i = 0; i < this.numSatellitePeers; i++)
                    {
                        byte[] bytes = (bp.GetBytes(12).ToArray());
                        PeerMap.Add(new VotingMapEntryV3(bytes,VotingMapEntryV3.VotingMapEntryTypes.SatellitePeer));
                    }                    
                }

            }
        }

        /// <summary>
        /// Adds the two counts, then each entry, numbered from 1 across both groups, so satellite
        /// entries continue the numbering after the RDAC ones.
        /// </summary>
        public void FillPacketFields(ref GenWatch3DataPacket apacket)
        {
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of RDAC Peers", this.numRdacPeers.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, "Number of Satellite Peers", this.numSatellitePeers.ToString());
            int count = 0;
            foreach (VotingMapEntryV3 m in this.PeerMap)
            {
                count++;
                m.FillPacketFields(ref apacket, count);
            }
        } 
        #endregion
    }

    #region VotingMapEntryV3

    /// <summary>
    /// One 12-byte voting map entry: a 4-byte peer ID, a 4-byte IPv4 address, a 2-byte port and a
    /// 2-byte peer mode. There is no leading channel ID, and EntryType is not on the wire but
    /// supplied by the caller.
    /// </summary>
    public class VotingMapEntryV3
    {
        #region Public Enumerations
        public enum VotingMapEntryTypes
        {
            RdacPeer = 0,
            SatellitePeer = 1
        } 
        #endregion

        #region Public Member Variables
        public PeerIDField remPeerID;
        public System.Net.IPAddress remIPAddr;
        public System.UInt16 remPort;
        public IP.PeerModeV3 remPeerMode;
        public VotingMapEntryTypes EntryType;
        #endregion

        #region Constructors
        /// <summary>
        /// remPeerID is created before Bytes is assigned because the setter writes into it.
        /// </summary>
        public VotingMapEntryV3(byte[] bytes, VotingMapEntryTypes peerType)
        {
            this.EntryType = peerType;
            this.remPeerID = new PeerIDField();
            Bytes = bytes;
        }

        /// <summary>
        /// EntryType is not set here, so it keeps the enum default, RdacPeer.
        /// </summary>
        public VotingMapEntryV3(PeerIDField id, IPAddress addr, ushort port, IP.PeerModeV3 mode)
        {
            this.remPeerID = id;
            this.remIPAddr = addr;
            this.remPort = port;
            this.remPeerMode = mode;
        }
        #endregion

        #region Public Member Functions
        /// <summary>
        /// Returns or assigns the peer table values to/from a byte array
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                BitProcessor bp = new BitProcessor();
                bp.PutBytes(this.remPeerID.Bytes);
                bp.PutUInt32(this.GetUIntFromAddress(this.remIPAddr));
                bp.PutUShort16(this.remPort);
                bp.PutBytes(this.remPeerMode.Bytes);
                return bp.ByteList.ToArray();
            }
            set
            {
                BitProcessor bp = new BitProcessor(value);
                // Widths 4, 4, 2 and 2 locate each field, and they add up to the 12 bytes
                // VotingMapPayloadV3 slices for each entry.
                this.remPeerID.Bytes = bp.GetBytes(4).ToArray();
                this.remIPAddr = this.GetAddressFromUInt(bp.GetUInt32());
                this.remPort = bp.GetUShort16();
                this.remPeerMode.Bytes = bp.GetBytes(2).ToArray();
            }
        }

        #endregion

        #region Private Member Functions
        /// <summary>
        /// Same conversion as in SystemWideMapEntryV3: the value's four bytes are joined as
        /// dotted-decimal octets and parsed.
        /// </summary>
        private IPAddress GetAddressFromUInt(uint addr)
        {
            StringBuilder addrString = new StringBuilder();

            BitProcessor bp = new BitProcessor();
            bp.PutUInt32(addr);
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString() + ".");
            addrString.Append(((uint)bp.GetByte()).ToString());
            return IPAddress.Parse(addrString.ToString());

        }

        /// <summary>
        /// Packs the address bytes into a 32-bit value in the same way as SystemWideMapEntryV3.
        /// </summary>
        private uint GetUIntFromAddress(IPAddress addr)
        {
            BitProcessor bp = new BitProcessor();
            bp.PutBytes(addr.GetAddressBytes());
            bp.ResetCursors();
            return bp.GetUInt32();
        }

        /// <summary>
        /// Uses the same field names and "Map Entry N" prefix as a system map entry, but adds no
        /// base fields, since this class has no base class.
        /// </summary>
        public void FillPacketFields(ref GenWatch3DataPacket apacket, int entryNumber)
        {
            string prefix = "Map Entry " + entryNumber.ToString();
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer ID", this.remPeerID.PeerID.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " IP Address", this.remIPAddr.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Port", this.remPort.ToString());

            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Status", this.remPeerMode.Status.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Slot 1 Assignment", GWEnumerations.StringValueOf(remPeerMode.Slot1Assignment));
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: Slot 2 Assignment", GWEnumerations.StringValueOf(remPeerMode.Slot2Assignment));
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Master", remPeerMode.PrimaryMasterPeer.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Remote Third Party Application", remPeerMode.ThirdPartyApplication.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Slave", remPeerMode.XnlSlaveDevice.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: XNL Master", remPeerMode.XnlMasterDevice.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: LCP Site Peer", remPeerMode.LcpSitePeer.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Mode: No Link Establishment With Data Revert", remPeerMode.NoLinkEstablishmentWithDataRevert.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: MNIS", remPeerMode.Mnis.ToString());
            RawDataDecoder.SetField(apacket.Decoder.Fields, prefix + " Peer Services: Digital Voting Enabled", remPeerMode.DigitalVotingEnabled.ToString());
        } 
        #endregion
    } 
    #endregion
    #endregion



}
