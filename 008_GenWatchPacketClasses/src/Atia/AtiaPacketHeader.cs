/*
 * Holds the decoded header fields of one packet and turns its numeric opcode into a readable name.
 * The opcode number alone is ambiguous. GetOpcodeString uses CommandType to pick the opcode
 * enumeration it reads the number through, so the same number names different operations in
 * different command families. Callers must fill in both Opcode and CommandType from the same
 * packet before asking for the name.
 */
using System;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    public class AtiaPacketHeader
    {
        public uint PacketLength;
        public int BlockLength;
        public AtiaHardware Source;
        public AtiaHardware Destination;
        public UInt32 Sequence;
        public UInt16 versionmajor;
        public UInt16 versionminor;
        /// <summary>
        /// Raw opcode number as received; it only has a meaning when read together with
        /// CommandType.
        /// </summary>
        public UInt16 Opcode;
		/// <summary>
		/// Initialised here so that CommandType.Value can be read even on a freshly constructed
		/// header.
		/// </summary>
		public AtiaPacketCommand CommandType = new AtiaPacketCommand();


        public AtiaPacketHeader()
        {
        }

        /// <summary>
        /// Returns the enum member name for Opcode within the enumeration that belongs to the
        /// current command type. Each case casts the same 16-bit number to a different enum. So
        /// opcode 5 gives the name of member 5 of RadioCommandOpcode under RadioCommand, but of
        /// EndOfCallOpcode under EndOfCall. When the number is not a defined member of that enum,
        /// Enum.ToString yields the number itself as decimal text, such as "5".
        /// </summary>
        public string GetOpcodeString()
        {
            switch (CommandType.Value)
            {
                case AtiaPacketCommand.AtiaPacketCommandType.RadioCommand:
                    // The cast does not check the range, so any 16-bit value is accepted here.
                    return ((RadioCommandOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.CommandStatus:
                    return ((CommandStatusOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.CommandControl:
                    return ((CommandControlOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.DatabaseRequest:
                    return ((DatabaseRequestOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.DatabaseResponse:
                    return ((DatabaseResponseOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.CallActivityUpdate:
                    return ((CallActivityUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.EndOfCall:
                    return ((EndOfCallOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.RadioStatusTraffic:
                    return ((RadioStatusTrafficOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SystemActivityUpdate:
                    return ((SystemActivityUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SystemActivityRequest:
                    return ((SystemActivityRequestOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.DfbChannelUpdate:
                    return ((DfbChannelUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.ControllingZoneUpdate:
                    return ((ControllingZoneUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.ResourceRemovedUpdate:
                    return ((ResourceRemovedUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.MobilityUpdate:
                    return ((MobilityUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.RIPUpdate:
                    return ((RIPUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SiteAnnouncement:
                    return ((SiteAnnouncementOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.AccessMethodTypeUpdate:
                    return ((AccessMethodTypeUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.InterconnectCallInfo:
                    return ((InterconnectCallInfoOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.LinkStatusUpdate:
                    return ((LinkStatusUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SecureKeyAck:
                    return ((SecureKeyAckOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.AuthenticationLog:
                    return ((AuthenticationLogOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SubscriberTaggingActivity:
                    return ((SubscriberTaggingActivityOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.DynamicConfigUpdate:
                    return ((DynamicConfigUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SiteMonitorUpdate:
                    return ((SiteMonitorUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.HomeZoneUpdate:
                    return ((HomeZoneUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.IntersystemSessionUpdate:
                    return ((IntersystemSessionUpdateOpcode)Opcode).ToString();
                case AtiaPacketCommand.AtiaPacketCommandType.SiteDataLoadUpdate:
                    return ((SiteDataLoadUpdateOpcode)Opcode).ToString();
                // Any command type without a case above yields an empty string rather than a
                // number. A new command type therefore needs its own case and opcode enum before
                // it can be named.
                default:
                    return string.Empty;
            }
        }
    }
}
