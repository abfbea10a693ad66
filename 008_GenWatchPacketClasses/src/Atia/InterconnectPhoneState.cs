namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    /// <summary>
    /// Byte-backed phone line states numbered 0x00 to 0x07 without gaps, so any byte up to 7 maps
    /// to a named member; NoPhoneState is zero and the default.
    /// </summary>
    public enum InterconnectPhoneState : byte
    {
        NoPhoneState                     = 0x00,
        Transpand                        = 0x01,
        Busy                             = 0x02,
        BusyAndRing                      = 0x03,
        BusyPreviousRing                 = 0x04,
        BusyPreviousActive               = 0x05,
        Ring                             = 0x06,
        Active                           = 0x07,
    }
}
