/*
 * Enumerates ATIA as 1 and SNMP versions 1 to 3 as 11 to 13.
 */
namespace DrasaRex.Net
{
    public enum GETType
    {
        ATIA = 1,
        SNMPv1 = 11,
        SNMPv2 = 12,
        SNMPv3 = 13
    }
}
