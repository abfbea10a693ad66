/*
 * Classifies raw trunking packets and names message types by opcode and link direction.
 * GetP25TrunkingPacketType reads only the first byte: its top bit picks single-block or
 * multi-block, the low six bits are checked as a single-block opcode against the opcode enum of
 * the matching direction, and bit 0x20 picks the direction of a multi-block packet.
 * GetPacketTypeByOpCode and OpCodeIsGroupService are plain lookups keyed on direction plus opcode,
 * and StringValueOf gives a display name for any enum value. Every member is static, so calls
 * share no state.
 */
using System;
using DALMEZA;

namespace DALMEZA.Helper
{
    public class P25TrunkingPacketParser
    {
        /// <summary>
        /// Unkown is the result for a single-block packet whose opcode is not defined for its
        /// direction; multi-block packets never produce it.
        /// </summary>
        public enum P25TrunkingPacketTypes
        {
            Unkown,
            InboundSingleBlock,
            InboundMultiBlock,
            OutboundSingleBlock,
            OutboundMultiblock
        }

        public enum SpDirection
        {
            Inbound,
            Outbound
        }

        /// <summary>
        /// data must hold at least one byte, since an empty array throws IndexOutOfRangeException.
        /// Example: 0xA4 is single-block with opcode 0x24, checked against the inbound or outbound
        /// enum as isInbound says.
        /// </summary>
        public static P25TrunkingPacketTypes GetP25TrunkingPacketType(Boolean isInbound,byte[] data)
        {
            bool isSingleBlock = ((data[0] & 0x80) == 0x80);

            if (isSingleBlock)
            {
                // The low six bits hold the opcode; bits 0x40 and 0x80 are left out of it, the top
                // one having already chosen single-block.
                byte OpCode = (byte)(data[0] & 0x3f);
                if (isInbound)
                {
                    if (Enum.IsDefined(typeof(DALMEZA.TrunkingSingleBlock.InboundTrunkingSingleBlockOpcode), OpCode))
                    {
                        return P25TrunkingPacketTypes.InboundSingleBlock;
                    }
                    else
                    {
                        return P25TrunkingPacketTypes.Unkown;
                    }
                }
                else
                {
                    if (Enum.IsDefined(typeof(DALMEZA.TrunkingSingleBlock.OutboundTrunkingSingleBlockOpcode), OpCode))
                    {
                        return P25TrunkingPacketTypes.OutboundSingleBlock;
                    }
                    else
                    {
                        return P25TrunkingPacketTypes.Unkown;
                    }
                }
            }
            else
            {
                // For multi-block packets the direction comes from bit 0x20 of the first byte, and
                // isInbound is not consulted: 0x20 gives OutboundMultiblock, while 0x40 gives
                // InboundMultiBlock.
                bool isOutboundMultiblock = ((data[0] & 0x20) == 0x20);
                if (isOutboundMultiblock)
                {
                    return P25TrunkingPacketTypes.OutboundMultiblock;
                }
                else
                {
                    return P25TrunkingPacketTypes.InboundMultiBlock;
                }
            }
        }

        /// <summary>
        /// The same opcode names different messages per direction, e.g. 0x27 is Emergency Alarm
        /// inbound and Reject Reason outbound. opCode is used as given, not masked, so a value with
        /// bits above the low six set, such as 0xA4, matches no case and returns Unknown.
        /// </summary>
        public static string GetPacketTypeByOpCode(SpDirection direction, byte opCode)
        {
            if (direction == SpDirection.Inbound)
            {
                switch (opCode)
                {
                    case 0x20:
                        return "Unit Response";
                    case 0x05:
                        return "Unit to Unit Call Response";
                    case 0x1F:
                        return "Call Alert";
                    case 0x23:
                        return "Cancel Service Request";
                    case 0x27:
                        return "Emergency Alarm";
                    case 0x24:
                        return "Extended Function Response";
                    case 0x29:
                        return "Affiliation";
                    case 0x28:
                        return "Affiliation Request";
                    case 0x00:
                        return "Group Voice Service Request";
                    case 0x32:
                        return "Identifier Update Request";
                    case 0x2D:
                        return "Location Registration Request";
                    case 0x1C:
                        return "Message";
                    // Two inbound codes, 0x1D and 0x17, share the label RMRT Request, so the label
                    // alone cannot tell them apart.
                    case 0x1D:
                        return "RMRT Request";
                    case 0x12:
                        return "Data Channel Request";
                    case 0x13:
                        return "Data Channel Request Response";
                    case 0x1A:
                        return "Status Query Request";
                    case 0x19:
                        return "Status Query Response";
                    case 0x18:
                        return "Status";
                    case 0x09:
                        return "Telephone Interconnect PSTN Request";
                    case 0x2B:
                        return "Deregistration";
                    case 0x2C:
                        return "Unit Registration Request";
                    case 0x04:
                        return "Unit to Unit Voice Request";
                    case 0x0A:
                        return "Telephone Interconnect Answer Response";
                    case 0x17:
                        return "RMRT Request";
                    case 0x08:
                        return "Telephone Interconnect Dial Request";
                } // end switch()
            }
            else // Outbound
            {
                switch (opCode)
                {
                    case 0x20:
                        return "Unknown Ack";
                    case 0x3C:
                        return "ADJ_STS_BCST";
                    case 0x1F:
                        return "Call Alert";
                    case 0x27:
                        return "Reject Reason";
                    case 0x24:
                        return "Extended Function";
                    case 0x2A:
                        return "Request Radio Affiliation";
                    case 0x28:
                        return "Unknown Affiliation";
                    case 0x00:
                        return "Group Voice Channel Grant";
                    case 0x3D:
                        return "IDEN_UP";
                    case 0x34:
                        return "IDEN_UP_VU";
                    case 0x2B:
                        return "Unknown Registration";
                    case 0x1C:
                        return "Message Update";
                    case 0x3B:
                        return "Network Status Broadcast";
                    case 0x21:
                        return "Unknown Queued Response";
                    case 0x1D:
                        return "P25: Radio Monitor Command";
                    case 0x3A:
                        return "RFSS Status Broadcast";
                    case 0x14:
                        return "Data Channel Grant";
                    case 0x15:
                        return "Data Page Request";
                    case 0x1A: 
                        return "Status Query";
                    case 0x18:
                        return "Status Update";
                    case 0x38:
                        return "SYS_SRV_BCST";
                    // 0x2F returns the same label as 0x24 above.
                    case 0x2F:
                        return "Extended Function";
                    case 0x2D:
                        return "Registration Command";
                    case 0x2C:
                        return "Unknown Registration";
                    case 0x05:
                        return "Unit to Unit Call Request";
                    case 0x04:
                        return "Unit to Unit Voice Channel Grant";
                    case 0x08:
                        return "Telephone Interconnect Channel Grant";
                    case 0x0A:
                        return "Telephone Interconnect Answer Request";
                } // end switch()
            } // end else()

            return "Unknown";

        } // end GetPacketTypeByOpCode()

        /// <summary>
        /// Returns true only for the three group-related opcodes of the given direction; 0x29
        /// counts as a group service inbound but not outbound, and 0x2A only outbound.
        /// </summary>
        internal static bool OpCodeIsGroupService(SpDirection direction, byte opCode)
        {
            if (direction == SpDirection.Outbound)
            {
                switch (opCode)
                {
                    case 0x00: // Group Voice Channel Grant
                    case 0x28: // Unknown Affiliation
                    case 0x2A: // Request Radio Affiliation
                        return true;
                }
            }
            else
            {
                switch (opCode)
                {
                    case 0x00: // Group Voice Service Request
                    case 0x28: // Affiliation Request
                    case 0x29: // Affiliation
                        return true;
                }
            }

            return false;
        }

        public P25TrunkingPacketParser()
        {
        }

        /// <summary>
        /// Looks up the enum member by its name and returns the text of the first
        /// DescriptionAttribute attached to it, or else the plain name.
        /// </summary>
        public static string StringValueOf(System.Enum value)
        {
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());
            // GetField returns null when ToString does not yield a single member name, e.g. an
            // undefined value 5 prints as 5 and a flags combination prints as a comma list; the
            // fallback below then returns that text.
            if (fi != null)
            {
                System.ComponentModel.DescriptionAttribute[] attributes = 
                    (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

                if (attributes.Length > 0)
                    return attributes[0].Description;
            }

            return value.ToString();
        }
    }
}
