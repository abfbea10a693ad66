/*
 * The enumerations that SylaRen's models, views and connections name: the settings keys, the
 * message kinds on the connection's queue, the P25 channel types (the 4-bit channel type of an
 * identifier update: access type, bandwidth, slots and vocoder rate), the channel tile's text
 * style and scope, and the results of the dial-up check of a Millennium XTL connection.
 */
namespace SylaRen
{
    /// <summary>
    /// Keys of the persisted settings. Five of them are stored under neutral names (see
    /// SylaRenPropertiesProvider.GetRelativeName); the others under their own names.
    /// </summary>
    public enum SylaRenSetting
    {
        FormSizeAndPosition,
        ActivityVisible,
        ActivityColumnWidths,
        ChannelVisible,
        ChannelHeight,
        BusyColumnWidths,
        BusyWidth,
        MessageHeight,
        SuppressDuplicates,
        Throttle,
        PreviouslyLicensed,
        PacketFilters,
        CurrentConnectionId,
        LicenceDate,
        UpdateDate,
        TimeRemaining,
        Comport,
        Connection
    }

    internal enum MessagePacketType
    {
        Message,
        Error,
        Data
    }

    /// <summary>
    /// P25 channel types; the value is the channel type of the identifier update, and
    /// FitHelper.GetSlotsFromChannelType gives the slots of each.
    /// </summary>
    public enum ChannelTypes : byte
    {
        FDMA125Khz1SlotHalfRate = 0,
        FDMA125Khz1SlotFullRate = 1,
        FDMA625Khz1SlotHalfRate = 2,
        TDMA125Khz2SlotHalfRate = 3,
        TDMA25Khz4SlotHalfRate = 4,
        TDMA125Khz2HalfRateHD8PSKSimul = 5
    }

    /// <summary>
    /// The "Channel Type" SylaRen gives TRBO packets: a TRBO voice channel is a two-slot 12.5 kHz
    /// TDMA channel, so it carries the number of that P25 channel type, which ChannelModel reads.
    /// </summary>
    internal enum ChannelType
    {
        Phone = ChannelTypes.TDMA125Khz2SlotHalfRate
    }

    internal enum ChannelTextStyle
    {
        ChannelAssignment,
        SystemNotice
    }

    internal enum ChannelActivityScope
    {
        Channel,
        Slot
    }

    internal enum ValidateRasResultCode
    {
        Success,
        Device_Null_Empty,
        Device_DNE,
        ServerIPAddress_Null,
        Connection_DNE,
        Connecting,
        Waiting
    }
}
