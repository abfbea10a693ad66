/*
 * Wraps a JSON end message as a response. It copies the sequence number and call id, and wraps the
 * time, PTT type and end reason in their complex types.
 */
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [System.Serializable]
    public class EndNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public PttType Type;
        public string CallId;
        public EndReason Reason;

        public EndNotification(DipJsonEndMessage message)
            : base(ResponseTypes.JsonEndNotification)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.end.time);
            Type = new PttType(message.end.type);
            CallId = message.end.call_id;
            Reason = new EndReason(message.end.reason);
        }
    }
}
