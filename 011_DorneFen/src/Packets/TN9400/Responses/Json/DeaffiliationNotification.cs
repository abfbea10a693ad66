/*
 * Builds a deaffiliation notification from a deserialized JSON message, copying its sequence
 * number and converting the time, SUID, group and response text of its deaff section into typed
 * values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.ComplexTypes;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable]
    public class DeaffiliationNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public Suid Suid;
        public Group Group;
        public DeaffiliationResponse Response;

        public DeaffiliationNotification(DipJsonDeaffMessage message)
            : base (ResponseTypes.JsonDeaffiliationNotification)
        {
            SequenceNumber = message.seq;
            // A bad time or an id under nine characters throws here; an unrecognised response code
            // only becomes Unknown.
            Time = new DipDateTime(message.deaff.time);
            Suid = new Suid(message.deaff.suid);
            Group = new Group(message.deaff.group);
            Response = new DeaffiliationResponse(message.deaff.response);
        }
    }
}
