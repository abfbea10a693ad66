/*
 * Flags enum over a uint whose only named member is zero, Undefined, so any set bit formats as a
 * number.
 */
namespace GenWatchPacketClasses.Atia
{
    using System;
    using GenWatchBase;

    [Flags]
    public enum MCapability : uint
    {
        Undefined                  = 0x00000000,
    }
}
