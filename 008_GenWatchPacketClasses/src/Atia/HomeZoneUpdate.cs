/*
 * Parses the body of a home zone update packet through its pointer table and flattens the result
 * into one GenWatch3DataPacket. AtiaPacket.CreatePacket calls CreatePacket here with the header
 * and opcode it has already decoded, and the body is always read with the flex layout. Each block
 * pointer is relative and becomes absolute by adding four, a zero pointer skips its block, and the
 * count at the head of the table limits how many blocks are examined. Read failures propagate as
 * exceptions, which the shared factory turns into a null packet.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using System.Text;

using System.Net.Sockets;

using GenWatchTools;
using Genesis.Helper_Classes;

namespace GenWatchPacketClasses.Atia
{
	/// <summary>
	/// Summary description for HomeZoneUpdate.
	/// </summary>
	public class HomeZoneUpdate : AtiaPacket
	{
 #region Variables
 
        /// <summary>
        /// Cast from the header opcode without checking that the value is a defined member of the
        /// enum.
        /// </summary>
        public HomeZoneUpdateOpcode Opcode;
        public Zone LocalZone;

        public HZUGenericReason GenericReason;
        public bool AuthenticationFlag;

        /// <summary>
        /// Unit, Group and the RFSS list exist from construction, so the parser fills sub-fields
        /// only for blocks that are present and absent blocks leave their defaults.
        /// </summary>
        public Radio Unit = new Radio();
        public Group Group = new Group();
        public ForeignRfssList ForeignRfssList = new ForeignRfssList();

#endregion Variables

        public HomeZoneUpdate()
		{
            
		}

        /// <summary>
        /// Enum.ToString gives the member name, or the bare number for an opcode value the enum
        /// doesn't define.
        /// </summary>
        public override string OpcodeToString()
        {
            return Opcode.ToString();
        }

        /// <summary>
        /// Writes the decoded values into the decoder's Fields collection on top of the common
        /// record. Word Count and Second Word are fixed strings, and Packet Type and ATIA Packet
        /// Type both hold the command type name.
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            GenWatch3DataPacket gwp = NewGenWatch3DataPacket();
            NameValueCollection write_nvc = gwp.Decoder.Fields;

            RawDataDecoder.SetField(write_nvc, "Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Word Count", "1", true);
            RawDataDecoder.SetField(write_nvc, "Second Word", "0", true);

            RawDataDecoder.SetField(write_nvc, "Block Opcode", this.Opcode.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Local Zone ID", this.LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Reason", this.GenericReason.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Unit Fixed ID", this.Unit.FixedId.Id.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Unit Alias", this.Unit.OperatingId.Alias, true);
            RawDataDecoder.SetField(write_nvc, "Unit Security ID", this.Unit.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Group Fixed ID", this.Group.FixedId.Id.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Group Alias", this.Group.OperatingId.Alias, true);
            RawDataDecoder.SetField(write_nvc, "Group Security ID", this.Group.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "Group Access Method Type", this.Group.AccessMethodType.ToString(), true);
            RawDataDecoder.SetField(write_nvc, "AuthenticationFlag", this.AuthenticationFlag ? "True" : "False", true);
            RawDataDecoder.SetField(write_nvc, "Foreign RFSS List", this.ForeignRfssList.ToString(), true);
            
            List<GenWatch3DataPacket> gwlist = new List<GenWatch3DataPacket>();
            gwlist.Add(gwp);
            return gwlist;
        }

        #region CreatePacket

        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            HomeZoneUpdate apacket = new HomeZoneUpdate();
            // Replaces the new packet's default header with the one the shared factory decoded, so
            // the header properties reflect the wire values.
            apacket.PacketHeader = header;

            // The header's Flex flag is not consulted; the flex layout is assumed.
            return CreateHomeZoneUpdateFlex(data, apacket, opcode);
        }

        private static HomeZoneUpdate CreateHomeZoneUpdateFlex(byte[] data, HomeZoneUpdate apacket, ushort opcode)
        {
            //
            // ATIA Opcode
            //

            apacket.Opcode = (HomeZoneUpdateOpcode)opcode;
            ushort blockLen;

            //
            // Pointer Table
            //

            ushort PointerTableBlockLength = 4;   // Always. 
            // The table starts at offset 20, right after the flex header; its first ushort is the
            // pointer count and each following ushort is one block pointer.
            ushort index = (ushort)(16 + PointerTableBlockLength);  // This is the offset of the pointer table.

            //
            // Now, read the location of the pointers
            //

            ushort num_Pointers;
            ushort pointer_Offset;
            // Pointers are consumed in order, so block n is reached only after reading pointers 1
            // to n-1; a count of 3 stops after the unit block.
            num_Pointers = AtiaPacket.GetUShort(ref index, data);

            if (num_Pointers >= 1)
            {
                // The first block is not decoded; reading its pointer only moves the cursor to the
                // second entry.
                pointer_Offset = AtiaPacket.GetUShort(ref index, data);            
                if (pointer_Offset > 0)
                    pointer_Offset += PointerTableBlockLength;
            }
            if (num_Pointers >= 2)
            {
                // Read lots of status bytes and the event time.

                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                // Pointers are measured from byte 4, so a stored value of 30 means absolute offset
                // 34.
                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    // The status block holds an eight-byte timestamp, a local zone short and a
                    // reason byte, then a one-byte roaming flag that is read and discarded.
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref new_ptr, data);
                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref new_ptr, data);
                    apacket.GenericReason = (HZUGenericReason)AtiaPacket.GetByte(ref new_ptr, data);
                    AtiaPacket.GetByte(ref new_ptr, data);      // For Roaming... true or false.
                }
            }

            if (num_Pointers >= 3)
            {
                //
                // Get the UnitId   UnitId:             uint32
                //
                
                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    // The unit block is a single four-byte unit id.
                    apacket.Unit.FixedId.Id = AtiaPacket.GetInt(ref new_ptr, data);
                }
            }

            if (num_Pointers >= 4)
            {
                //
                // Get the Group Id and Access Method   GroupId:            uint32
                //                                      AccessMethod:       uint8
                //                                      r_permiss:          uint8
                
                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    // The group block holds a four-byte group id and an access method byte, then a
                    // reserved byte.
                    apacket.Group.FixedId.Id = AtiaPacket.GetInt(ref new_ptr, data);
                    apacket.Group.AccessMethodType = (AccessMethodType)AtiaPacket.GetByte(ref new_ptr, data);
                    AtiaPacket.GetByte(ref new_ptr, data);  // For the reserved byte.
                }
            }

            if (num_Pointers >= 5)
            {
                //
                // Get the Unit, Group Security IDs and the Authentication Flag
                // UnitSecurityId:      int16
                // GroupSecurityId:     int16
                // authenticationFlag:  uint8

                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    // The security block holds the unit and group security ids as shorts, then a
                    // flag byte in which any nonzero value means true, then a reserved byte.
                    apacket.Unit.OperatingId.SecurityId = AtiaPacket.GetShort(ref new_ptr, data);
                    apacket.Group.OperatingId.SecurityId = AtiaPacket.GetShort(ref new_ptr, data);
                    apacket.AuthenticationFlag = (AtiaPacket.GetByte(ref new_ptr, data) == 0) ? false : true;
                    AtiaPacket.GetByte(ref new_ptr, data);  // For the reserved byte.

                }
            }

            if (num_Pointers >= 6)
            {
                //  <RFSSListBlock>     RFSSListBlockLength:        uint16 
                //                      numRFSSs:                   int16
                //
                //                      <RFSSListEntry>***          WACN:                       int32
                //                                                  LACN:                       uint16
                //                                                  zoneId:                     int16
                //                                                      reserved:               uint8
                //                                                      r_permiss2:             uint8

                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    ushort RFSSListBlockLength;
                    ushort numRFSSs;
                    
                    // The RFSS block starts with a count that only gates further reading. Next
                    // comes a ushort offset from the block start, and at that position another
                    // ushort gives the number of entries handed to FillForeignRfssList.
                    numRFSSs = AtiaPacket.GetUShort(ref new_ptr, data);

                    if (numRFSSs >= 1)
                    {
                        RFSSListBlockLength = AtiaPacket.GetUShort(ref new_ptr, data);

                        if (RFSSListBlockLength > 0)
                        {
                            RFSSListBlockLength += pointer_Offset;

                            // blockLen holds an entry count, not a byte length; the cursor variant
                            // is used here only to step past it to the entries.
                            blockLen = AtiaPacket.GetUShort(ref RFSSListBlockLength, data);
                            AtiaPacket.FillForeignRfssList(ref RFSSListBlockLength, apacket.ForeignRfssList, data, blockLen);
                        }
                    }
                }
            }

            if (num_Pointers >= 7)
            {
                pointer_Offset = AtiaPacket.GetUShort(ref index, data);

                if (pointer_Offset > 0)
                {
                    pointer_Offset += PointerTableBlockLength;
                    ushort new_ptr = pointer_Offset;

                    ushort num_strings;
                    ushort new_string_ptr;
                    ushort len;
                    // The string table has a leading ushort that is skipped, then a string count,
                    // then per-string offsets relative to the block start. Each string is a ushort
                    // length followed by its bytes, padded to an even length.
                    AtiaPacket.GetUShort(ref new_ptr, data);
                    num_strings = AtiaPacket.GetUShort(ref new_ptr, data);
                    if (num_strings >= 1)
                    {
                        new_string_ptr = AtiaPacket.GetUShort(ref new_ptr, data);
                        if (new_string_ptr > 0)
                        {
                            new_string_ptr += pointer_Offset;

                            len = AtiaPacket.GetUShort(ref new_string_ptr, data);
                            // The first string is the unit alias and the second the group alias;
                            // any further strings are ignored.
                            apacket.Unit.OperatingId.Alias = AtiaPacket.GetString(ref new_string_ptr, data, len);
                        }
                    }
                    if (num_strings >= 2)
                    {
                        new_string_ptr = AtiaPacket.GetUShort(ref new_ptr, data);
                        if (new_string_ptr > 0)
                        {
                            new_string_ptr += pointer_Offset;

                            len = AtiaPacket.GetUShort(ref new_string_ptr, data);
                            apacket.Group.OperatingId.Alias = AtiaPacket.GetString(ref new_string_ptr, data, len);
                        }
                    }
                }
            }

            // Returned even when no blocks were present, in which case only the header and opcode
            // carry decoded values.
            return apacket;
        }

        

        #endregion CreatePacket
	}    
}
