/*
 * Maps radio status and control operation codes to names; the codes are not contiguous.
 */
namespace DorneFen.Packets.Archiving.GET.Enums
{
    public enum RadioStatusTrafficOpCodes
    {
        Unknown = 0x00,
        InhibitOld = 0x04,
        UninhibitOld = 0x05,
        InboundStatusEvent = 0x07,
        OutboundStatusEvent = 0x08,
        StatusEvent = 0x09,
        MessageEvent = 0x0A,
        CallAlertEvent = 0x0D,
        RadioSubscriberReject = 0x14,
        EmergencyIndication = 0x15,
        RemoteTraceCommandAck = 0x1B,
        RadioCheckAck = 0x24,
        RemoteTraceCommandGrant = 0x26,
        /// <summary>
        /// From here the values are written in decimal. 40 is 0x28, so they come after 0x26 without
        /// overlap, and each request is followed by its ACK at the next value.
        /// </summary>
        Check = 40,
        CheckACK = 41,
        Detach = 42,
        DetachACK = 43,
        Inhibit = 44,
        InhibitACK = 45,
        Uninhibit = 46,
        UninhibitACK = 47,
    }
}
