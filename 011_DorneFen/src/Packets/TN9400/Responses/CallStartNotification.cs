/*
 * Parses a five-field colon-separated call start message into site and channel numbers and the
 * destination and source addresses.
 */
using System;
using System.Linq;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class CallStartNotification : BaseResponse
    {
        public int SiteNumber;
        public int CcmCcmNumber;
        public Address ToAddress;
        public Address FromAddress;

        public CallStartNotification(string dip)
            : base(ResponseTypes.CallStartNotification)
        {
            string[] values = dip.Split(new char[] { ':' });

            // One type field plus four values; any other count throws FormatException with the raw
            // text.
            if (values.Length != 5)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                SiteNumber = Convert.ToInt32(values[1]);
                CcmCcmNumber = Convert.ToInt32(values[2]);
                // The destination address comes before the source address in the message.
                ToAddress = Address.UnitOrGroupAddress(values[3]);
                FromAddress = Address.UnitOrGroupAddress(values[4]);
            }
        }
    }
}
