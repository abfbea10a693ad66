/*
 * Cancel reason codes stored as single bytes, each paired with display text through a Description
 * attribute.
 */
using System.ComponentModel;

namespace DALMEZA
{
    public enum CancelReasonCodeType : byte
    {
        [Description("None")]
        None = 0x00,
        [Description("Terminate Queued Condition")]
        TerminateQueuedCondition = 0x10,
        [Description("Terminate Resource Assignment")]
        TerminateResourceAssignment = 0x20,
    }
}
