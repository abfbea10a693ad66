/*
 * Ushort opcodes for radio commands such as regroup, inhibit, selector locking, acknowledgements,
 * tracing and monitoring; no member is zero, so a default value names no command.
 */
namespace GenWatchPacketClasses.Atia
{
    using GenWatchBase;

    public enum RadioCommandOpcode : ushort
    {
        /// <summary>
        /// Values 0x0001 to 0x0013 run without gaps, and several actions are followed directly by
        /// their cancel or unlock counterpart, as Inhibit 0x0004 and CancelInhibit 0x0005.
        /// </summary>
        RegroupTalkgroup                 = 0x0001,
        RegroupMultigroup                = 0x0002,
        CancelRegroup                    = 0x0003,
        Inhibit                          = 0x0004,
        CancelInhibit                    = 0x0005,
        LockSelector                     = 0x0006,
        UnlockSelector                   = 0x0007,
        EmergencyAlarmAck                = 0x0008,
        StatusAck                        = 0x0009,
        MessageAck                       = 0x000A,
        RadioCheck                       = 0x000B,
        ChangeMeAck                      = 0x000C,
        CallAlert                        = 0x000D,
        RemoteTraceParams                = 0x000E,
        RemoteTraceFrequency             = 0x000F,
        RemoteMonitorTalkgroup           = 0x0010,
        EnhancedPrivateCallRing          = 0x0011,
        SecureEnhancedPrivateCallRing    = 0x0012,
        PermanentDisable                 = 0x0013,
        /// <summary>
        /// The failsoft and affiliated-system commands jump to 0x0100, so raw values 0x0014 to
        /// 0x00FF have no named member.
        /// </summary>
        DynamicFailsoftAssign            = 0x0100,
        CancelDynamicFailsoftAssign      = 0x0101,
        AffiliatedSystemRequest          = 0x0102
    }
}
