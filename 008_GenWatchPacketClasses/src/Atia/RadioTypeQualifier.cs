/*
 * Flags enum over a uint in which each named bit qualifies a call or radio type; qualifiers are
 * combined with bitwise OR and tested by masking or HasFlag.
 */
namespace GenWatchPacketClasses.Atia
{
    using System;
    using GenWatchBase;

    [Flags]
    public enum RadioTypeQualifier : uint
    {
        /// <summary>
        /// Named qualifiers fill the top 21 bits, one bit each, from bit 31 (Emergency, 0x80000000)
        /// down to bit 11 (CallUserPreemption, 0x00000800); for example Emergency | Interconnect is
        /// 0x88000000.
        /// </summary>
        Emergency                  = 0x80000000,
        Multigroup                 = 0x40000000,
        PatchGroupRegroup          = 0x20000000,
        MultiSelect                = 0x10000000,
        Interconnect               = 0x08000000,
        Coded                      = 0x04000000,
        Landline                   = 0x02000000,
        AudioPatch                 = 0x01000000,
        Ring                       = 0x00800000,
        Transpond                  = 0x00400000,
        Sitewide                   = 0x00200000,
        ASTRO                      = 0x00100000,
        SiteOnly                   = 0x00080000,
        RepeatDisabled             = 0x00040000,
        AffiliatedRequest          = 0x00020000,
        GridOperatorCall           = 0x00010000,
        DataRequest                = 0x00008000,
        DecentralizedInterconnect  = 0x00004000,
        FullDuplex                 = 0x00002000,
        AmbienceListening          = 0x00001000,
        CallUserPreemption         = 0x00000800,
        /// <summary>
        /// The low eleven bits also have named Unused members, so every bit of the uint has a name
        /// and Flags formatting lists names rather than falling back to a number.
        /// </summary>
        Unused0x400                = 0x00000400,
        Unused0x200                = 0x00000200,
        Unused0x100                = 0x00000100,
        Unused0x80                 = 0x00000080,
        Unused0x40                 = 0x00000040,
        Unused0x20                 = 0x00000020,
        Unused0x10                 = 0x00000010,
        Unused0x8                  = 0x00000008,
        Unused0x4                  = 0x00000004,
        Unused0x2                  = 0x00000002,
        Unused0x1                  = 0x00000001,
        /// <summary>
        /// None is zero and the default; HasFlag(None) is true for every value, so an empty set is
        /// found by comparing with None.
        /// </summary>
        None                       = 0x00000000
    }
}
