/*
 * Builds a push-to-talk notification from an already deserialized JSON message, copying the
 * sequence number, call id and source and wrapping the other ptt fields in typed values. How the
 * destination is read depends on the call type.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable()]
    public class PttNotification : BaseResponse
    {
        /// <summary>
        /// Length of a destination string that is treated as a SUID in unit-to-unit calls.
        /// </summary>
        public const int SuidLength = 14;
        public int SequenceNumber;
        public DipDateTime Time;
        public PttType Type;
        public Suid Originator;
        public OriginatorType OriginatorType;
        public DestinationId Destination;
        public string DialedNumber;
        public string CallId;
        public int Source;
        public PttReason Reason;

        public PttNotification(DipJsonPttMessage message)
            : base(ResponseTypes.JsonPttNotification)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.ptt.time);
            Type = new PttType(message.ptt.type);
            Originator = new Suid(message.ptt.orig);
            OriginatorType = new OriginatorType(message.ptt.orig_type);
            if (Type.Value == PttType.Types.UnitToUnit)
            {
                // For unit-to-unit calls, a dest of exactly 14 characters becomes Destination,
                // while any other length is kept raw in DialedNumber and Destination stays null.
                // Every other call type always wraps dest in a DestinationId.
                if (message.ptt.dest.Length == SuidLength)
                    Destination = new DestinationId(message.ptt.dest);
                else
                    DialedNumber = message.ptt.dest;
            }
            else
                Destination = new DestinationId(message.ptt.dest);
            CallId = message.ptt.call_id;
            Source = message.ptt.source;
            Reason = new PttReason(message.ptt.reason);
        }
    }
}
