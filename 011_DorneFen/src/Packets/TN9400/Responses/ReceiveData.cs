/*
 * Parses a colon-delimited received-data message of exactly four fields into a call id and a data
 * payload.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class ReceiveData : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public String NotUsed;
        public ComplexTypes.Data Data;

        public ReceiveData(String dip) : base(ResponseTypes.ReceiveData)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 4)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            // Field 2 is not read; NotUsed is always set to an empty string, whatever that field
            // holds.
            NotUsed = String.Empty;
            Data = new ComplexTypes.Data(parameters[3], true);
        }
    }
}
