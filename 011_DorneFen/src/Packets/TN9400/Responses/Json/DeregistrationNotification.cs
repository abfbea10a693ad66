/*
 * Builds a deregistration notification from a deserialized JSON message, copying its sequence
 * number and converting the time, SUID and response text of its dereg section into typed values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.ComplexTypes;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable]
    public class DeregistrationNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public Suid Suid;
        public DeregistrationResponse Response;

        public DeregistrationNotification(DipJsonDeregMessage message)
            : base (ResponseTypes.JsonDeregistrationNotification)
        {
            SequenceNumber = message.seq;
            // An unparseable time or a SUID under nine characters throws; an unknown response code
            // becomes Unknown.
            Time = new DipDateTime(message.dereg.time);
            Suid = new Suid(message.dereg.suid);
            Response = new DeregistrationResponse(message.dereg.response);
        }
    }
}
