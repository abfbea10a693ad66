/*
 * Parses a colon-delimited received packet of exactly seven fields into a call id, sequence, data
 * rate, data type, padding and payload, read in that field order.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class ReceivePacket : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public int Sequence;
        public ComplexTypes.DataRate DataRate;
        public ComplexTypes.DataType DataType;
        public int Padding;
        public ComplexTypes.Data Data;

        public ReceivePacket(String dip) : base(ResponseTypes.ReceivePacket)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 7)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            // Sequence and padding are plain Int32 conversions with no range check.
            Sequence = Convert.ToInt32(parameters[2]);
            DataRate = new ComplexTypes.DataRate(parameters[3]);
            DataType = new ComplexTypes.DataType(parameters[4]);
            Padding = Convert.ToInt32(parameters[5]);
            // The payload is the last field, so a payload that contains a colon raises the field
            // count to eight and is rejected.
            Data = new ComplexTypes.Data(parameters[6], true);
        }
    }
}
