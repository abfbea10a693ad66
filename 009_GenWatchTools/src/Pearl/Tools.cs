/*
 * Defines the codes for talking to a radio platform over its serial link: frequency band,
 * top-level command opcode, device address, block count, radio kind and yes/no replies. Per-opcode
 * command sets are declared in separate namespaces named after the OpcodeType members.
 */
using System;

namespace GenWatchTools.Pearl
{
    public enum BAND_TYPE
    {
        /// <summary>
        /// None is zero, so an unset band field defaults to None.
        /// </summary>
        None = 0x00,
        VHF = 0x01,
        UHF_Low = 0x02,
        UHF_High = 0x03,
        MHZ_800 = 0x04,
        VHF_Low = 0x05,
        VHF_High = 0x06,
    }

    public enum OpcodeType
    {
        Radio_Respond = 0x00,
        Signal_Quality_Request_Command = 0x01,
        Code_Download_Command = 0x02,
        User_Parms_Command = 0x03,
        Platform_Config_Command = 0x04,
        Remote_Control_Command = 0x05,
        Platform_Diagnostic_Command = 0x06,
        Software_Diagnostic_Command = 0x07,
        System_Ops_Command = 0x08,
        Operation_Mode_Command = 0x09,
        Keyload_Command = 0x0A,
        P25_Data_Access_Command = 0x0B,
        Keyfill_Interface_Command = 0x0C,
        GPS_Data = 0x0D
    }

    /// <summary>
    /// The high nibble picks a device class and the low nibble picks a unit. Units 1 to 7 address
    /// single devices, and 0xF broadcasts to the whole class, so 0x23 is unit 3 of the control
    /// heads and displays and 0x2F reaches all of them. Units 0 and 8 to 0xE have no member in any
    /// class.
    /// </summary>
    public enum PacketAddressType
    {
        None = 0x00,
        Master_Controller_or_Subscriber_Unit = 0x01,
        Other_Radio_Platform_or_Subcriber_Unit_2 = 0x02,
        Other_Radio_Platform_or_Subcriber_Unit_3 = 0x03,
        Other_Radio_Platform_or_Subcriber_Unit_4 = 0x04,
        Other_Radio_Platform_or_Subcriber_Unit_5 = 0x05,
        Other_Radio_Platform_or_Subcriber_Unit_6 = 0x06,
        Other_Radio_Platform_or_Subcriber_Unit_7 = 0x07,
        Broadcast_to_Radio_Platforms_only = 0x0F,
        Reserved_11 = 0x11,
        Reserved_12 = 0x12,
        Reserved_13 = 0x13,
        Reserved_14 = 0x14,
        Reserved_15 = 0x15,
        Reserved_16 = 0x16,
        Reserved_17 = 0x17,
        Broadcast_only_1 = 0x1F,
        Control_Heads_and_Displays_1 = 0x21,
        Control_Heads_and_Displays_2 = 0x22,
        Control_Heads_and_Displays_3 = 0x23,
        Control_Heads_and_Displays_4 = 0x24,
        Control_Heads_and_Displays_5 = 0x25,
        Control_Heads_and_Displays_6 = 0x26,
        Control_Heads_and_Displays_7 = 0x27,
        Broadcast_to_Control_Heads_and_Displays_only = 0x2F,
        Reserved_31 = 0x31,
        Reserved_32 = 0x32,
        Reserved_33 = 0x33,
        Reserved_34 = 0x34,
        Reserved_35 = 0x35,
        Reserved_36 = 0x36,
        Reserved_37 = 0x37,
        Broadcast_only_3 = 0x3F,
        Data_and_Modem_devices_1 = 0x41,
        Data_and_Modem_devices_2 = 0x42,
        Data_and_Modem_devices_3 = 0x43,
        Data_and_Modem_devices_4 = 0x44,
        Data_and_Modem_devices_5 = 0x45,
        Data_and_Modem_devices_6 = 0x46,
        Data_and_Modem_devices_7 = 0x47,
        Broadcast_to_Data_and_Modem_devices_only = 0x4F,
        Reserved_51 = 0x51,
        Reserved_52 = 0x52,
        Reserved_53 = 0x53,
        Reserved_54 = 0x54,
        Reserved_55 = 0x55,
        Reserved_56 = 0x56,
        Reserved_57 = 0x57,
        Broadcast_only_5 = 0x5F,
        Computer_Terminal_or_Desktop_Console_1 = 0x61,
        Computer_Terminal_or_Desktop_Console_2 = 0x62,
        Computer_Terminal_or_Desktop_Console_3 = 0x63,
        Computer_Terminal_or_Desktop_Console_4 = 0x64,
        Computer_Terminal_or_Desktop_Console_5 = 0x65,
        Computer_Terminal_or_Desktop_Console_6 = 0x66,
        Computer_Terminal_or_Desktop_Console_7 = 0x67,
        Broadcast_to_Terminals_or_Deskotp_Consoles_only = 0x6F,
        Programmers_and_Tuning_devices_1 = 0x71,
        Programmers_and_Tuning_devices_2 = 0x72,
        Programmers_and_Tuning_devices_3 = 0x73,
        Programmers_and_Tuning_devices_4 = 0x74,
        Programmers_and_Tuning_devices_5 = 0x75,
        Programmers_and_Tuning_devices_6 = 0x76,
        Programmers_and_Tuning_devices_7 = 0x77,
        Broadcast_to_Programmers_and_Tuning_devices_only = 0x7F,
        /// <summary>
        /// Class 0xA holds only this entry.
        /// </summary>
        General_Broadcast_Message = 0xAF,
    }

    /// <summary>
    /// Framing bytes of the serial link: start and end of packet, and the escape byte with the
    /// codes that stand for each of the three after it.
    /// </summary>
    public enum DecodingType : byte
    {
        SOP = 0xBA,
        EOP = 0x7E,
        ESC = 0x10,
        ESCSOP = 0x00,
        ESCEOP = 0x01,
        ESCESC = 0x02,
    }

    public enum EncodingType : byte
    {
        SOP = 0xBA,
        EOP = 0x7E,
        ESC = 0x10,
        ESCSOP = 0x00,
        ESCEOP = 0x01,
        ESCESC = 0x02,
    }

    public enum BlockType : int
    {
        Single = 0x00,
        Multiple = 0x01,
    }

    /// <summary>
    /// As a flags type, 0x03 reads as Portable and Mobile together, while zero has no member.
    /// </summary>
    [Flags]
    public enum RadioType
    {
        Portable = 0x01,
        Mobile = 0x02
    }

    public enum ResponseType
    {
        /// <summary>
        /// False is zero, so a default value of this type reads as False.
        /// </summary>
        True = 0x01,
        False = 0x00
    }
}
