/*
 * Parses a colon-delimited divert response into a call id, a divert type and a diversion address.
 * The string must split into exactly four fields, and field 0 is not read.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class Divert : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public ComplexTypes.DivertType DivertType;
        public ComplexTypes.Address DiversionAddress;

        public Divert(String dip) : base(ResponseTypes.Divert)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            // The count must be exact, so an extra colon inside any field changes the count and
            // the message is rejected.
            if (parameters.Length != 4)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            DivertType = new ComplexTypes.DivertType(parameters[2]);
            DiversionAddress = ComplexTypes.Address.UnitOrGroupAddress(parameters[3]);
        }
    }
}
