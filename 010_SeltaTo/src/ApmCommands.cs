/*
 * Shared enumerations for the APM code: the commands a result object is tied to, the
 * OK/FAIL/Unknown state of a reading, and packet and traffic directions. Result classes pass their
 * command, such as Show_Date or Show_Time, to their base constructor.
 */
namespace SeltaTo
{
    public enum ApmCommands
    {
        Unknown,
        Show_Date,
        Set_Default,
        Login,
        Logout,
        Reset_Status,
        Restart,
        Set_Almcfg,
        Set_AlmDelay,
        Set_Customer,
        Set_Date,
        Set_Ip_Address,
        Set_Ip_Dhcp,
        Set_Ip_Gateway,
        Set_Ip_Netmask,
        Set_Login,
        Set_Login_Timeout,
        Set_Manager_Address,
        Set_Manager_Tcpport,
        Set_Manager_Udpport,
        Set_Manager_Usetcp,
        Set_Period,
        Set_Port,
        Set_Rx,
        Set_Site,
        Set_Status,
        Set_Time,
        Set_Traffic,
        Set_Tx,
        Show_Almcfg,
        Show_Config,
        Show_Id,
        Show_Login_Timeout,
        Show_Ports,
        Show_Status,
        Show_Time
    }

    /// <summary>
    /// Unknown is the first member, so it is the default for any unset field. ApmChannelStatus sets
    /// it explicitly when loss or VSWR shows "---".
    /// </summary>
    public enum ThresholdValues
    {
        Unknown,
        Ok,
        Fail
    }

    public enum PacketTypes
    {
        Unknown,
        Traffic,
        Status
    }

    /// <summary>
    /// SeltaTo Traffic packet types.
    /// </summary>
    public enum TrafficPacketTypes
    {
        /// <summary>
        /// Unknown traffic packet type.
        /// </summary>
        Unknown,
        Tx,
        Rx
    }

}
