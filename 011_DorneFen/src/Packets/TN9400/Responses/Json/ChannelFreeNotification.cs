/*
 * Wraps a JSON channel-free message as a response with the JsonChannelFree type. It flattens its
 * sequence number, timestamp and transmit/receive channel fields the same way the
 * channel-allocated notification does.
 */
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [System.Serializable]
    public class ChannelFreeNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public bool IsExplicit;
        public int ChannelIdentityTx;
        public int ChannelNumberTx;
        public int ChannelIdentityRx;
        public int ChannelNumberRx;

        /// <summary>
        /// Reads only nested members of `message`, so it expects `channelfree` and its `channel` to
        /// be populated.
        /// </summary>
        public ChannelFreeNotification(DipJsonChannelFreeMessage message):base(ResponseTypes.JsonChannelFree)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.channelfree.time);
            IsExplicit = message.channelfree.channel.is_explicit;
            ChannelIdentityTx = message.channelfree.channel.channel_identity_t;
            ChannelNumberTx = message.channelfree.channel.channel_number_t;
            ChannelIdentityRx = message.channelfree.channel.channel_identity_r;
            ChannelNumberRx = message.channelfree.channel.channel_number_r;
        }
    }
}
