/*
 * Builds a data end notification from a deserialized JSON message, copying the sequence number and
 * both octet counts and converting the time and SUID text into typed values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.ComplexTypes;

using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable]
    public class DataEndNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public Suid Suid;
        public int OctetsToSu;
        public int OctetsFromSu;

        public DataEndNotification(DipJsonDataEndMessage message)
            : base (ResponseTypes.JsonDataEndNotification)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.dataend.time);
            Suid = new Suid(message.dataend.suid);
            // The octet counts are copied as they arrive, with no range check.
            OctetsToSu = message.dataend.octets_to_su;
            OctetsFromSu = message.dataend.octets_from_su;
        }
    }
}
