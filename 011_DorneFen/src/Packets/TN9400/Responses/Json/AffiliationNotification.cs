/*
 * Builds an affiliation notification from a deserialized JSON message, copying its sequence number
 * and turning the time, SUID, group and response text of its aff section into typed values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.ComplexTypes;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable]
    public class AffiliationNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public Suid Suid;
        public Group Group;
        public AffiliationResponse Response;

        public AffiliationNotification(DipJsonAffMessage message)
            : base (ResponseTypes.JsonAffitiationNotification)
        {
            SequenceNumber = message.seq;
            // Any of these constructors can throw: an unparseable time, or an id under nine
            // characters, aborts the notification, while an unknown response code only yields
            // Unknown.
            Time = new DipDateTime(message.aff.time);
            Suid = new Suid(message.aff.suid);
            Group = new Group(message.aff.group);
            Response = new AffiliationResponse(message.aff.response);
        }
    }
}
