/*
 * Builds a codeword notification from a deserialized JSON message, copying sequence, site and
 * channel numbers and converting the time, direction and data text into typed values.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.ComplexTypes;
using DorneFen.Packets.Tn9400.Json;
using Direction = DorneFen.Packets.Tn9400.ComplexTypes.Json.Direction;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [Serializable]
    public class CodewordNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public Direction Direction;

        public int SiteNumber;
        public int ChannelNumber;
        public Data Data;

        public CodewordNotification(DipJsonCodewordMessage message)
            : base (ResponseTypes.JsonCodewordNotification)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.cw.time);
            // Direction parsing ignores case and turns unrecognised text into Unknown instead of
            // throwing; the time parse, by contrast, throws on bad input.
            Direction = new Direction(message.cw.dir);
            SiteNumber = message.cw.site;
            ChannelNumber = message.cw.channel;
            Data = new Data(message.cw.data, true);
        }
    }
}
