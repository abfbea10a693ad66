/*
 * Reads an outbound telephone interconnect channel grant: one address field, service options,
 * transmit and receive channels, and a 16-bit call timer at fixed offsets. GetFields lists them
 * after the header entries and adds the interconnect marker.
 */
using System;
using System.Collections.Specialized;

using DALMEZA;

namespace DALMEZA.TrunkingMultiBlock.Outbound
{
    [Serializable]
    public class TELE_INT_CH_GRANT : OutboundTrunkingMultiBlock
    {
        public TELE_INT_CH_GRANT(byte[] data)
            : base(data)
        {
        }


        public Address SourceOrTargetAddress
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
                // Unlike the group grant, the channels here sit at bytes 12-13 and 14-15, and
                // bytes 16-17 hold the call timer.
                return new ChannelClass(fData[12], fData[13]);
            }
        }
        public ChannelClass RxChannel
        {
            get
            {
                return new ChannelClass(fData[14], fData[15]);
            }
        }

        public int CallTimer
        {
            get
            {
                // Big-endian 16-bit value; bytes 0x01, 0x2C give 300.
                return (fData[16] << 0x08) + fData[17];
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            fields.Add("ID", SourceOrTargetAddress.ToString());
            ServiceOptions.GetFields(fields);

            TxChannel.GetFields(fields);

            fields.Add("Rx Channel Identifier", RxChannel.ChannelIdentifer.ToString());
            fields.Add("Rx Channel Number", RxChannel.ChannelNumber.ToString());
            fields.Add("Call Timer", CallTimer.ToString());
            fields.Add("Interconnect", "1");
        }
    }
}
