/*
 * Exposes the fields of an inbound telephone interconnect dial request from a multiblock packet.
 * It reads the source address, digit count, service options and five digit bytes at fixed offsets,
 * then flattens them into the field collection with an interconnect marker.
 */
using System;
using System.Collections.Specialized;
using DALMEZA;


namespace DALMEZA.TrunkingMultiBlock.Inbound
{
    [Serializable]
    public class TELE_INT_DIAL_REQ : InboundTrunkingMultiBlock
    {
        public TELE_INT_DIAL_REQ(byte[] data)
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
        public int DigitCount
        {
            get
            {
                return fData[13];
            }
        }
        public ServiceOptionsClass ServiceOptions
        {
            get
            {
                return new ServiceOptionsClass(fData[14]);
            }
        }
        public PstnDigitsClass Digits
        {
            get
            {
                // Always passes five bytes, 15 to 19, whatever DigitCount says.
                return new PstnDigitsClass(fData[15], fData[16],
                                           fData[17], fData[18],
                                           fData[19]);
            }
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            fields.Add("ID", SourceAddress.ToString());
            fields.Add("Digit Count", DigitCount.ToString());
            // ServiceOptionsClass and PstnDigitsClass add their own entries, so those key names
            // come from those classes.
            ServiceOptions.GetFields(fields);
            Digits.GetFields(fields);
            fields.Add("Interconnect", "1");
        }
    }
}
