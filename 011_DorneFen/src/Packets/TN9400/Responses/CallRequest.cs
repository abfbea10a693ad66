/*
 * Parses a nine-field colon-separated call request into call id, modifier, priority, maximum time,
 * the two addresses, call type and trailing data.
 */
using System;
using System.Linq;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class CallRequest : BaseResponse
    {
        public CallId CallId;
        public CallModifier CallModifier;
        public Priority Priority;
        public int MaxTime;
        public Address FromAddress;
        public Address ToAddress;
        public CallType CallType;
        public Data Csbk;

        public CallRequest(string dip)
            : base(ResponseTypes.CallRequest)
        {
            string[] values = dip.Split(new char[] { ':' });

            // Field 0 is the message type and eight values follow. Since the split is on every
            // colon, a value containing one changes the count and fails here with FormatException.
            if (values.Length != 9)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                CallId = new CallId(Convert.ToUInt16(values[1]));
                CallModifier = new CallModifier(values[2]);
                Priority = new Priority(values[3]);
                MaxTime = Convert.ToInt32(values[4]);
                // Both addresses go through Address.UnknownAddress, not the UnitOrGroupAddress
                // parse the other notifications use.
                FromAddress = Address.UnknownAddress(values[5]);
                ToAddress = Address.UnknownAddress(values[6]);
                CallType = new CallType(values[7]);
                Csbk = new Data(values[8], true);
            }
        }

    }
}
