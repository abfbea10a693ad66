/*
 * Ushort opcodes for mobility updates; NoUpdate is zero, so a default value reads as no update.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum MobilityUpdateOpcode : ushort
    {
        // Mobility Updates
        NoUpdate                         = 0x0000,
        /// <summary>
        /// Values 0x0001 to 0x0010 run without gaps across registration, affiliation,
        /// deregistration, log-on, log-off and group update opcodes.
        /// </summary>
        UnitRegistration                 = 0x0001,
        ConsoleRegistration              = 0x0002,
        RequestForRegistration           = 0x0003,
        GroupAffiliation                 = 0x0004,
        GroupAffiliationQuery            = 0x0005,
        LocationRegistration             = 0x0006,
        Deregistration                   = 0x0007,
        IncorrectSystemDeregistration    = 0x0008,
        GroupAffiliationQueryResponse    = 0x0009,
        SiteTrunkingRegAffMaintenance    = 0x000A,
        GroupDeaffiliation               = 0x000B,
        RemoteZoneRegistration           = 0x000C,
        RemoteZoneDeregistration         = 0x000D,
        LogOn                            = 0x000E,
        LogOff                           = 0x000F,
        GroupUpdate                      = 0x0010,
        /// <summary>
        /// Channel opcodes start at 0x0066 and skip 0x0068, so a raw value from 0x0011 to 0x0065,
        /// 0x0068, or above 0x006A has no named member.
        /// </summary>
        ChannelAffiliation               = 0x0066,
        ChannelDeaffiliation             = 0x0067,
        ChannelAssociation               = 0x0069,
        ChannelDisassociation            = 0x006A,
    }
}
