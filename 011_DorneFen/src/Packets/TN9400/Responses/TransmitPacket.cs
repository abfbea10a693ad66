/*
 * Defines two acknowledgement parsers for transmit requests. One handles packet transmits carrying
 * a call id, a sequence number and a result; the other handles data transmits carrying only a call
 * id and a result. Both split on colons and require an exact field count.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class TransmitPacketMessage : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public int SequenceNumber;
        public ComplexTypes.Result Result;

        public TransmitPacketMessage(String dip) : base(ResponseTypes.TransmitPacketMessage)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            // Exactly four fields are required, and field 0 is not read.
            if (parameters.Length != 4)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            SequenceNumber = Convert.ToInt32(parameters[2]);
            Result = new ComplexTypes.Result(parameters[3]);
        }
    }

    public class TransmitDataMessage : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public ComplexTypes.Result Result;

        public TransmitDataMessage(String dip) : base(ResponseTypes.TransmitDataMessage)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            // Exactly three fields are required, so a packet-transmit string that carries a
            // sequence number is rejected here.
            if (parameters.Length != 3)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            // Here the result is field 2, whereas TransmitPacketMessage reads it from field 3.
            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            Result = new ComplexTypes.Result(parameters[2]);
        }
    }
}
