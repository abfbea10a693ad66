/*
 * Ushort opcodes 1 to 3 marking session start, update and end; zero has no named member.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum IntersystemSessionUpdateOpcode : ushort
    {
        StartOfSession                   = 0x0001,
        SessionUpdate                    = 0x0002,
        EndOfSession                     = 0x0003,
    }
}
