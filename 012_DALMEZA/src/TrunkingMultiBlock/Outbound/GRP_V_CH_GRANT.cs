/*
 * Reads an outbound group voice channel grant from a multiblock packet: source address, service
 * options, transmit and receive channels, and the two-byte group address, all at fixed offsets in
 * the shared array. GetFields adds them after the common header fields and marks the call as a
 * group call.
 */
using System;
using System.Collections.Specialized;

using DALMEZA;

namespace DALMEZA.TrunkingMultiBlock.Outbound
{
    [Serializable]
    public class GRP_V_CH_GRANT : OutboundTrunkingMultiBlock
    {
        public GRP_V_CH_GRANT(byte[] data)
            : base(data)
        {
        }


        public Address SourceAddress
        {
            get
            {
                return new Address(fData[3], fData[4], fData[5]);
            }
        }
        public ServiceOptionsClass ServiceOptions
        {
            get
            {
                return new ServiceOptionsClass(fData[8]);
            }
        }
        public ChannelClass TxChannel
        {
            get
            {
                // Transmit channel is bytes 14-15 and receive channel bytes 16-17, each an
                // identifier/number pair handed to ChannelClass.
                return new ChannelClass(fData[14], fData[15]);
            }
        }
        public ChannelClass RxChannel
        {
            get
            {
                return new ChannelClass(fData[16], fData[17]);
            }
        }

        public Address GroupAddress
        {
            get
            {
                return new Address(fData[18], fData[19]);
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            fields.Add("ID", SourceAddress.ToString());
            ServiceOptions.GetFields(fields);

            // The transmit channel writes its own entries, while the receive channel is written
            // out here under separate "Rx" keys.
            TxChannel.GetFields(fields);

            fields.Add("Rx Channel Identifier", RxChannel.ChannelIdentifer.ToString());
            fields.Add("Rx Channel Number", RxChannel.ChannelNumber.ToString());
            fields.Add("Talkgroup", GroupAddress.ToString());
            fields.Add("Group", "1");
        }
    }
}
