/*
 * Builds a registration notification from a deserialized JSON message, copying the sequence number
 * and period as plain ints and wrapping the time, SUID and response in typed values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable()]
    public class RegistrationNotification : BaseResponse
    {

        public int SequenceNumber;
        public DipDateTime Time;
        public Suid Suid;
        public int Period;
        public RegistrationResponse Response;


        public RegistrationNotification(DipJsonRegMessage message) : base(ResponseTypes.JsonRegistrationNotification)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.reg.time);
            Suid = new Suid(message.reg.suid);
            Period = message.reg.period;
            Response = new RegistrationResponse(message.reg.response);

        }
    }
}
