/*
 * Ushort opcodes where 0 means no call termination record, 1 a single record, and 2 is Reserved.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum InterconnectCallInfoOpcode : ushort
    {
        NoCallTerminationRecord          = 0x0000,
        SingleCallTerminationRecord      = 0x0001,
        Reserved                         = 0x0002,
    }
}
