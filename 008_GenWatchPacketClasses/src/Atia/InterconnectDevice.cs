/*
 * Six signed-byte fields giving an interconnect device number, its interface cards, and
 * decentralized device, phone line and channel numbers; each holds -128 to 127.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public struct InterconnectDevice
    {
        public sbyte DeviceNumber;

        public sbyte PhoneLineInterfaceCard;

        public sbyte TrunkedRepeaterInterfaceCard;

        public sbyte DecentralizedDeviceNumber;

        public sbyte DecentralizedPhoneLineNumber;

        public sbyte DecentralizedInterconnectChannelNumber;
    }
}
