/*
 * Numbers queue kinds: 0 to 8 for levels from WACN to Group, 9 for Call, 10 to 17 for per-level
 * call kinds, and 18 and 19 for SNMP.
 */
using GenWatchHelper.AliasHelper;
namespace GenWatchHelper.Core
{
    public enum CoreQueueType
    {
        WACN = 0,
        LACN = 1,
        RFSS = 2,
        Site = 3,
        AdjacentSite = 4,
        Channel = 5,
        Slot = 6,
        Unit = 7,
        Group = 8,
        Call = 9,
        WACNCall = 10,
        LACNCall = 11,
        RFSSCall = 12,
        SiteCall = 13,
        ChannelCall = 14,
        SlotCall = 15,
        UnitCall = 16,
        GroupCall = 17,

        SNMPDevice = 18,
        SNMPEvent = 19,
    }
}
