/*
 * Queued response reason codes stored as single bytes with Description text for display. The high
 * four bits group them: 0x1 requesting unit, 0x2 target unit, 0x3 target group, 0x4 channel,
 * telephone or data resources, 0x5 superseding service.
 */
using System.ComponentModel;

namespace DALMEZA
{
    public enum QueuedResponseReasonCodeType : byte
    {
        [Description("Requesting unit is active in another service")]
        Requestingunitisactiveinanotherservice = 0x10,
        [Description("Target unit is active in another service")]
        Targetunitisactiveinanotherservice = 0x20,
        /// <summary>
        /// 0x2F sits at the top of the target-unit range, apart from 0x20.
        /// </summary>
        [Description("Target unit has queued this call")]
        Targetunithasqueuedthiscall = 0x2F,
        [Description("Target group is currently active")]
        Targetgroupiscurrentlyactive = 0x30,
        [Description("Channel resources are not currently available")]
        Channelresourcesarenotcurrentlyavailable = 0x40,
        [Description("Telephone resources are not currently available")]
        Telephoneresourcesarenotcurrentlyavailable = 0x41,
        [Description("Data resources are not currently available")]
        Dataresourcesarenotcurrentlyavailable = 0x42,
        [Description("Superseding service currently active")]
        Supersedingservicecurrentlyactive = 0x50
    }
}
