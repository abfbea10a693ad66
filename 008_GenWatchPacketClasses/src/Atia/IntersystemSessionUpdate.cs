/*
 * Decodes an ATIA intersystem session update from a raw byte buffer and republishes it as one
 * GenWatch3 data packet of named text fields. CreatePacket attaches the header and passes the
 * buffer to the flex parser. The parser reads a block count and offset table starting at index 20
 * and fills the public fields block by block. ToGenWatch3DataPacket later reads those same fields,
 * so the parse has to run first for the output to carry decoded values. Blocks beyond the declared
 * count, or with a zero offset, are skipped, and their fields keep whatever they already held,
 * such as the empty lists created at construction.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class IntersystemSessionUpdate : AtiaPacket
    {
        public IntersystemSessionUpdateOpcode Opcode;
        public int SessionId;
        public bool EmergencyStatus;
        public ISUGenericReason GenericReason;
        public Group Group = new Group();
        /// <summary>
        /// Four foreign RFSS lists, each filled from one nested sub-block of block 4. They start
        /// empty, so a missing sub-block still prints through ToString.
        /// </summary>
        public ForeignRfssList RequestedForeignRfssList = new ForeignRfssList();
        public ForeignRfssList ActiveForeignRfssList = new ForeignRfssList();
        public ForeignRfssList BusyForeignRfssList = new ForeignRfssList();
        public ForeignRfssList IncapableForeignRfssList = new ForeignRfssList();

        public IntersystemSessionUpdate() { }
  
        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            // Builds exactly one packet, and writes the "Word Count" 1 and "Second Word" 0 fields
            // as constants.
            GenWatch3DataPacket pkt = NewGenWatch3DataPacket();
            NameValueCollection objFields = pkt.Decoder.Fields;

            RawDataDecoder.SetField(objFields, "Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(objFields, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(objFields, "Word Count", "1", true);
            RawDataDecoder.SetField(objFields, "Second Word", "0", true);

            RawDataDecoder.SetField(objFields, "Block Opcode", Opcode.ToString(), true);
            RawDataDecoder.SetField(objFields, "Session ID", this.SessionId.ToString(), true);
            RawDataDecoder.SetField(objFields, "Emergency", (this.EmergencyStatus == true) ? "1" : "0", true);
            RawDataDecoder.SetField(objFields, "Reason", this.GenericReason.ToString(), true);

            RawDataDecoder.SetField(objFields, "Group Fixed ID", this.Group.FixedId.Id.ToString(), true);
            // System and WACN ids are written as uppercase hex with no prefix, so a Lacn id of 419
            // becomes "1A3". The group fixed id and the security id stay decimal.
            RawDataDecoder.SetField(objFields, "Group Fixed System ID", this.Group.FixedId.Lacn.Id.ToString("X"), true);
            RawDataDecoder.SetField(objFields, "Group Fixed WACN ID", this.Group.FixedId.Wacn.Id.ToString("X"), true);
            RawDataDecoder.SetField(objFields, "Group Security ID", this.Group.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(objFields, "Group Alias", this.Group.OperatingId.Alias, true);

            RawDataDecoder.SetField(objFields, "Requested Foreign RFSS List", RequestedForeignRfssList.ToString(), true);
            RawDataDecoder.SetField(objFields, "Active Foreign RFSS List", ActiveForeignRfssList.ToString(), true);
            RawDataDecoder.SetField(objFields, "Busy Foreign RFSS List", BusyForeignRfssList.ToString(), true);
            RawDataDecoder.SetField(objFields, "Incapable Foreign RFSS List", IncapableForeignRfssList.ToString(), true);

            List<GenWatch3DataPacket> pkts = new List<GenWatch3DataPacket>();
            pkts.Add(pkt);
            return pkts;
        }

        /// <summary>
        /// The header is stored before parsing so the returned object carries both. The raw opcode
        /// is passed through for the flex parser to cast.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            IntersystemSessionUpdate apacket = new IntersystemSessionUpdate();
            apacket.PacketHeader = header;
            return CreateIntersystemSessionUpdateFlex(data, apacket, opcode); 
        }

        private static IntersystemSessionUpdate CreateIntersystemSessionUpdateFlex(byte[] data, IntersystemSessionUpdate apacket, ushort opcode)
        {
            // The cast is unchecked, so an opcode with no named enum member prints as its number
            // in OpcodeToString and in the "Block Opcode" field.
            apacket.Opcode = (IntersystemSessionUpdateOpcode)opcode;

            // len is reused as an absolute read index. Each table entry is an offset that points
            // into data once the 4-byte preamble is added to it.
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
                // Block 0 is not decoded. Its table entry is read only so that variableBytesIndex
                // moves on to block 1's entry.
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
                // For example, a table entry of 40 gives len 44. The timestamp, session id,
                // emergency byte and reason byte are then read in that order from data[44] onward,
                // and each read advances len.
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref len, data);
                    apacket.SessionId = AtiaPacket.GetInt(ref len, data);
                    // Any non-zero byte counts as an emergency.
                    apacket.EmergencyStatus = AtiaPacket.GetByte(ref len, data) == 0 ? false : true;
                    // The reason byte is cast unchecked, as the opcode is.
                    apacket.GenericReason = (ISUGenericReason)AtiaPacket.GetByte(ref len, data);
                }
            }

            //Parse block2 if it exists
            if (variableBlockNum >= 3)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;
                    // Block 2 layout: the WACN as a uint, then the system (Lacn) id as a ushort,
                    // then the group id as an int.
                    apacket.Group.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref len, data);
                    apacket.Group.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref len, data);
                    apacket.Group.FixedId.Id = AtiaPacket.GetInt(ref len, data);
                }
            }

            //Parse block3 if it exists
            if (variableBlockNum >= 4)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;
                    // Block 3 carries only the group security id.
                    apacket.Group.OperatingId.SecurityId = AtiaPacket.GetShort(ref len, data);
                }
            }

            //Parse block4 if it exists
            if (variableBlockNum >= 5)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;

                    // block4Len keeps the absolute start of block 4, because the nested offsets
                    // are relative to it. Meanwhile len walks on through the nested count and the
                    // nested offset table.
                    ushort block4Len = len;

                    ushort block4VBytesIdx;
                    // Block 4 holds its own block table: a count, then one ushort offset per
                    // sub-block, in the order requested, active, busy, incapable.
                    ushort block4VarBlockNum = AtiaPacket.GetUShort(ref len, data);
                    ushort nestedLen;

                    //Parse block0 if it exists
                    if (block4VarBlockNum >= 1)
                    {
                        block4VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        // A zero nested offset means that sub-block is absent, and its list stays
                        // empty.
                        if (block4VBytesIdx > 0)
                        {
                            // For example, block 4 at 60 with a nested offset of 12 puts the
                            // sub-block at 72. Its first ushort is the list length handed to
                            // FillForeignRfssList, together with the index just past that ushort.
                            block4VBytesIdx += block4Len;
                            nestedLen = AtiaPacket.GetUShort(ref block4VBytesIdx, data);
                            AtiaPacket.FillForeignRfssList(ref block4VBytesIdx, apacket.RequestedForeignRfssList, data, nestedLen);
                        }
                    }

                    //Parse block1 if it exists
                    if (block4VarBlockNum >= 2)
                    {
                        // The active list follows the same pattern. Each list is reached only when
                        // the nested count covers its position.
                        block4VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        if (block4VBytesIdx > 0)
                        {
                            block4VBytesIdx += block4Len;
                            nestedLen = AtiaPacket.GetUShort(ref block4VBytesIdx, data);
                            AtiaPacket.FillForeignRfssList(ref block4VBytesIdx, apacket.ActiveForeignRfssList, data, nestedLen);
                        }
                    }

                    //Parse block2 if it exists
                    if (block4VarBlockNum >= 3)
                    {
                        // The busy list needs a nested count of at least 3.
                        block4VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        if (block4VBytesIdx > 0)
                        {
                            block4VBytesIdx += block4Len;
                            nestedLen = AtiaPacket.GetUShort(ref block4VBytesIdx, data);
                            AtiaPacket.FillForeignRfssList(ref block4VBytesIdx, apacket.BusyForeignRfssList, data, nestedLen);
                        }
                    }

                    //Parse block3 if it exists
                    if (block4VarBlockNum >= 4)
                    {
                        // The incapable list needs a nested count of 4 or more.
                        block4VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        if (block4VBytesIdx > 0)
                        {
                            block4VBytesIdx += block4Len;
                            nestedLen = AtiaPacket.GetUShort(ref block4VBytesIdx, data);
                            AtiaPacket.FillForeignRfssList(ref block4VBytesIdx, apacket.IncapableForeignRfssList, data, nestedLen);
                        }
                    }
                }
            }

            //Parse block5 if it exists
            if (variableBlockNum >= 6)
            {
                len = AtiaPacket.GetUShort(ref variableBytesIndex, data);
                if (len > 0)
                {
                    len += zero;

                    // block5Len anchors the nested offsets, just as block4Len does for block 4.
                    ushort block5Len = len;
                    // Unlike block 4, block 5 begins with one ushort that is read and passed over
                    // before the nested count.
                    AtiaPacket.GetUShort(ref len, data);

                    ushort block5VBytesIdx;
                    ushort block5VarBlockNum = AtiaPacket.GetUShort(ref len, data);
                    ushort nestedLen;

                    //Parse block0 if it exists
                    if (block5VarBlockNum >= 1)
                    {
                        // The only nested sub-block here holds the group alias. It is a ushort
                        // length, and GetString then reads the alias from just after it using that
                        // length.
                        block5VBytesIdx = AtiaPacket.GetUShort(ref len, data);
                        if (block5VBytesIdx > 0)
                        {
                            block5VBytesIdx += block5Len;
                            nestedLen = AtiaPacket.GetUShort(ref block5VBytesIdx, data);
                            apacket.Group.OperatingId.Alias = AtiaPacket.GetString(ref block5VBytesIdx, data, nestedLen);
                        }
                    }
                }
            }

            // The packet is returned even when the count is zero, in which case only Opcode and
            // the header are set.
            return apacket;
        }
    }
}
