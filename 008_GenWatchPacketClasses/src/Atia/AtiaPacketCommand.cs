/*
 * Converts a raw ATIA command number into a normalized command type plus three flags, Flex,
 * Conventional and Extended, all set together by the Value setter. Flex codes 100–139 are moved
 * down to their base code, codes 140 and above are kept (except 145), and the extended codes 17–19
 * are mapped to their base type. ToString reports the normalized type.
 */
namespace GenWatchPacketClasses.Atia
{
    public struct AtiaPacketCommand
    {
        /// <summary>
        /// The getter returns the normalized value, not the value that was assigned. For example,
        /// assigning 106 reads back as CallActivityUpdate (6) with Flex set.
        /// </summary>
        public AtiaPacketCommandType Value
        {
            get { return FValue; }
            set
            {
                // All three flags are cleared first so that an earlier assignment to the same
                // struct leaves no stale flags.
                int newValue = (int)value;
                Conventional = false;
                Flex = false;
                Extended = false;

                // Flex codes in this range have 100 subtracted. For example, 114 becomes 14
                // (ControllingZoneUpdate) and 131 becomes 31 (InterconnectCallInfo).
                if (newValue >= 100 && newValue < 140)
                {
                    //Its a Flex packet in TSBK format
                    Flex = true;
                    newValue -= 100;

                    // Only the inputs 135–138, after subtracting 100, mark the packet as
                    // conventional.
                    if (newValue >= 35 && newValue <= 38)
                    {
                        Conventional = true;
                    }

                    switch (newValue)
                    {
                        // 117 minus 100 is 17, which would otherwise cast to
                        // CallActivityUpdateExtended, so it is mapped back to
                        // AccessMethodTypeUpdate (117).
                        case 17: 
                            FValue = AtiaPacketCommandType.AccessMethodTypeUpdate;
                            break;
                        // 135–138 become the base call, end-of-call, mobility and status types.
                        // For example, 136 gives EndOfCall with both Flex and Conventional set.
                        case 35:
                            FValue = AtiaPacketCommandType.CallActivityUpdate;
                            break;
                        case 36:
                            FValue = AtiaPacketCommandType.EndOfCall;
                            break;
                        case 37:
                            FValue = AtiaPacketCommandType.MobilityUpdate;
                            break;
                        case 38:
                            FValue = AtiaPacketCommandType.RadioStatusTraffic;
                            break;
                        default:
                            FValue = (AtiaPacketCommandType)newValue;
                            break;
                    }
                }
                else if (newValue >= 140)
                {
                    //Its a Flex packet that was already in TSBK format for that opcode
                    Flex = true;
                    if (newValue == (int)AtiaPacketCommandType.ConventionalControllingZoneUpdate)
                    {
                        Conventional = true;
                    }
                    if (newValue == (int)AtiaPacketCommandType.ConventionalControllingZoneUpdate)
                        FValue = AtiaPacketCommandType.ControllingZoneUpdate;
                    else
                        FValue = value;
                }
                else if (newValue == 17) //Flip the Extended packets to the correct tsbk version
                {
                    FValue = AtiaPacketCommandType.CallActivityUpdate;
                    Extended = true;
                }
                else if (newValue == 18)
                {
                    FValue = AtiaPacketCommandType.ControllingZoneUpdate;
                    Extended = true;
                }
                else if (newValue == 19)
                {
                    FValue = AtiaPacketCommandType.ResourceRemovedUpdate;
                    Extended = true;
                }
                else
                {
                    // Every other code below 100 is stored unchanged, including 0 and values with
                    // no enum name.
                    FValue = value;
                }
            }
        }
        /// <summary>
        /// After assignment, FValue never holds 17–19, 101–116, 118–138 or 145, because the setter
        /// remaps all of them.
        /// </summary>
        public enum AtiaPacketCommandType
        {
            NoCommandType               = 0,
            RadioCommand                = 1,
            CommandStatus               = 2,
            CommandControl              = 3,
            DatabaseRequest             = 4,
            DatabaseResponse            = 5,
            CallActivityUpdate          = 6,
            EndOfCall                   = 7,
            RadioStatusTraffic          = 8,
            SystemActivityUpdate        = 11,
            SystemActivityRequest       = 12,
            DfbChannelUpdate            = 13,
            ControllingZoneUpdate       = 14,
            ResourceRemovedUpdate       = 15,
            MobilityUpdate              = 16,
            CallActivityUpdateExtended  = 17,
            ControllingZoneUpdateExtended = 18,
            ResourceRemovedUpdateExtended = 19,
            RIPUpdate                   = 29,
            SiteAnnouncement            = 30,
            InterconnectCallInfo        = 31,
            LinkStatusUpdate            = 32,
            SecureKeyAck                = 33,
            AuthenticationLog           = 34,
            RadioCommandFlex            = 101,
            CommandStatusFlex           = 102,
            CommandControlFlex          = 103,
            DatabaseRequestFlex         = 104,
            DatabaseResponseFlex        = 105,
            CallActivityUpdateFlex      = 106, 
            EndOfCallFlex               = 107,
            RadioStatusTrafficFlex      = 108,
            SystemActivityUpdateFlex    = 111,
            SystemActivityRequestFlex   = 112,
            DfbChannelUpdateFlex        = 113,
            ControllingZoneUpdateFlex   = 114,
            ResourceRemovedUpdateFlex   = 115,
            MobilityUpdateFlex          = 116,
            AccessMethodTypeUpdate      = 117,
            InterconnectCallInfoFlex    = 131,
            LinkStatusUpdateFlex        = 132,
            SecureKeyAckFlex            = 133,
            AuthenticationLogFlex       = 134,
            ConventionalCallActivityUpdate = 135,
            ConventionalEndOfCall       = 136,
            ConventionalMobilityUpdate  = 137,
            ConventionalRadioStatusTraffic = 138,  
            SubscriberTaggingActivity   = 140,
            DynamicConfigUpdate         = 141,
            SiteMonitorUpdate           = 142,
            HomeZoneUpdate              = 143,
            IntersystemSessionUpdate    = 144,
            ConventionalControllingZoneUpdate = 145, 
            SiteDataLoadUpdate = 146,
        }
        /// <summary>
        /// Flex is set for any input of 100 or more, Conventional only for 135–138 and 145, and
        /// Extended only for 17–19.
        /// </summary>
        public bool Flex;
        public bool Conventional;
        public bool Extended;
        /// <summary>
        /// In a default struct this is zero, which is NoCommandType.
        /// </summary>
        private AtiaPacketCommandType FValue;

        public override string ToString()
        {
            return FValue.ToString();
        }
    }
}
