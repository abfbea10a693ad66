/*
 * Decodes an ATIA site data load update from a raw byte buffer and republishes it as one GenWatch3
 * data packet of named fields. It uses the same block-offset layout as the intersystem session
 * parser: a count and offset table at index 20, with offsets shifted by the 4-byte preamble. Block
 * 1 supplies the fixed site fields. Block 2 holds a nested table, relative to its own start, whose
 * first sub-block is the DAG utilization list. Absent blocks leave fields at their existing
 * values.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class SiteDataLoadUpdate : AtiaPacket
    {
        public SiteDataLoadUpdateOpcode Opcode;
        public Site SiteId;
        public DataChannelType DataChannelType;
        public bool ControllingAccessFlag;
        public AccessTime EDActivityTime;
        public AccessTime TimeUnderAccessControl;
        public byte NumberOfTimesUnderAccessControl;
        /// <summary>
        /// Starts empty, so a missing block 2 still yields a list for ToString.
        /// </summary>
        public DAGUtilizationList DAGUtilizationList = new DAGUtilizationList();

        public SiteDataLoadUpdate() { }
  
        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket pkt = NewGenWatch3DataPacket();
            NameValueCollection objFields = pkt.Decoder.Fields;

            RawDataDecoder.SetField(objFields, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(objFields, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(objFields, "Word Count", "1", true);
            RawDataDecoder.SetField(objFields, "Second Word", "0", true);

            RawDataDecoder.SetField(objFields, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(objFields, "Site Id", SiteId.Id.ToString(), true);
            RawDataDecoder.SetField(objFields, "Data Channel Type", this.DataChannelType.ToString(), true);
            // The flag is printed as 1 or 0, and the counts and times as decimal text.
            RawDataDecoder.SetField(objFields, "Controlling Access Flag", (this.ControllingAccessFlag == true) ? "1" : "0", true);
            RawDataDecoder.SetField(objFields, "ED Activity Time Descriptor", EDActivityTime.TimeType.ToString(), true);
            RawDataDecoder.SetField(objFields, "ED Activity Time", EDActivityTime.TimeValue.ToString(), true);
            RawDataDecoder.SetField(objFields, "Time Under Access Control Descriptor", TimeUnderAccessControl.TimeType.ToString(), true);
            RawDataDecoder.SetField(objFields, "Time Under Access Control", TimeUnderAccessControl.TimeValue.ToString(), true);
            RawDataDecoder.SetField(objFields, "Number Of Times Under Access Control", this.NumberOfTimesUnderAccessControl.ToString(), true);

            RawDataDecoder.SetField(objFields, "DAG Utilization List", DAGUtilizationList.ToString(), true);

            List<GenWatch3DataPacket> pkts = new List<GenWatch3DataPacket>();
            pkts.Add(pkt);
            return pkts;

        }

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            SiteDataLoadUpdate apacket = new SiteDataLoadUpdate();
            apacket.PacketHeader = header;
            return CreateSiteDataLoadUpdateFlex(data, apacket, opcode); 
        }

        private static SiteDataLoadUpdate CreateSiteDataLoadUpdateFlex(byte[] data, SiteDataLoadUpdate apacket, ushort opcode)
        {
            // The opcode is cast unchecked, so an unknown code prints as its number.
            apacket.Opcode = (SiteDataLoadUpdateOpcode)opcode;

            ushort len;
            ushort zero = 4; //Zero for preamble in header
            /*
             * Following the block header is the block data that is variable length.
            */
            ushort variableBytesIndex = (ushort)(16 + zero);

            //Parse Variable
            ushort variableBlockNum = AtiaPacket.GetUShort(ref variableBytesIndex, data);

            //Parse block0 if it exists
            if (variableBlockNum >= 1)
            {
                // Block 0 is not decoded. Its table entry is read only to reach block 1's entry.
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    //skip it;
                    len += zero; //Length starts after block 0
                }
            }

            //Parse block1 if it exists
            if (variableBlockNum >= 2)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    // Block 1 is a fixed sequence: timestamp, short site id, channel-type byte,
                    // flag byte, two ushort times, a count byte and a trailing reserved byte. For
                    // example, a table offset of 40 starts reading at data[44].
                    len += zero;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref len, data);
                    apacket.SiteId.Id = AtiaPacket.GetShort(ref len, data);
                    apacket.DataChannelType = (DataChannelType)AtiaPacket.GetByte(ref len, data);
                    // The flag is true only for a byte of exactly 1. Any other value, such as 2,
                    // reads as false.
                    apacket.ControllingAccessFlag = (AtiaPacket.GetByte(ref len, data) == 1);
                    apacket.EDActivityTime.TimeValue = AtiaPacket.GetUShort(ref len, data);
                    apacket.TimeUnderAccessControl.TimeValue = AtiaPacket.GetUShort(ref len, data);
                    apacket.NumberOfTimesUnderAccessControl = AtiaPacket.GetByte(ref len, data);
                    byte reserved = AtiaPacket.GetByte(ref len, data);
                }
            }

            //Parse block2 if it exists
            if (variableBlockNum >= 3)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;

                    // The absolute start of block 2 is kept because the nested offsets are
                    // measured from it.
                    ushort block2Len = len;

                    ushort block2VBytesIdx;
                    // The nested table is a count followed by one offset per sub-block, and only
                    // the first sub-block is decoded.
                    ushort block2VarBlockNum = AtiaPacket.GetUShort(ref len, data);
                    ushort nestedLen;

                    //Parse block0 if it exists
                    if (block2VarBlockNum >= 1)
                    {
                        block2VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        if (block2VBytesIdx > 0)
                        {
                            // For example, block 2 at 50 with a nested offset of 6 gives 56. The
                            // ushort there is the list length, and FillDAGUtilizationList reads
                            // from the index just after it.
                            block2VBytesIdx += block2Len;
                            nestedLen = AtiaPacket.GetUShort(ref block2VBytesIdx, data);
                            AtiaPacket.FillDAGUtilizationList(ref block2VBytesIdx, apacket.DAGUtilizationList, data, nestedLen);
                        }
                    }
                }
            }

            // The packet is returned even if no blocks were present, with only Opcode and the
            // header set.
            return apacket;
        }

    }
}
