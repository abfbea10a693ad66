/*
 * Wraps a JSON channel-allocated message as a response. The constructor copies the sequence
 * number, wraps the timestamp in a `DipDateTime`, and flattens the explicit flag and the transmit
 * and receive channel identity/number pairs into public fields.
 */
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.Packets.Tn9400.Json;

namespace DorneFen.Packets.Tn9400.Responses.Json
{
    [System.Serializable]
    public class ChannelAllocatedNotification : BaseResponse
    {
        public int SequenceNumber;
        public DipDateTime Time;
        public bool IsExplicit;
        public int ChannelIdentityTx;
        public int ChannelNumberTx;
        public int ChannelIdentityRx;
        public int ChannelNumberRx;

        /// <summary>
        /// Reads only nested members of `message`, so it expects both `channelallocated` and its
        /// `channel` to be populated.
        /// </summary>
        public ChannelAllocatedNotification(DipJsonChannelAllocatedMessage message)
            : base(ResponseTypes.JsonChannelAllocated)
        {
            SequenceNumber = message.seq;
            Time = new DipDateTime(message.channelallocated.time);
            IsExplicit = message.channelallocated.channel.is_explicit;
            ChannelIdentityTx = message.channelallocated.channel.channel_identity_t;
            ChannelNumberTx = message.channelallocated.channel.channel_number_t;
            ChannelIdentityRx = message.channelallocated.channel.channel_identity_r;
            ChannelNumberRx = message.channelallocated.channel.channel_number_r;
        }
    }
}
