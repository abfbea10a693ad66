/*
 * Parses a colon-delimited divert notification of exactly five fields into a call id, a divert
 * status, and the diverted and diversion addresses, each resolved through UnitOrGroupAddress.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class DivertNotification : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public ComplexTypes.DivertStatus DivertStatus;
        public ComplexTypes.Address DivertedAddress;
        public ComplexTypes.Address DiversionAddress;

        public DivertNotification(String dip) : base(ResponseTypes.DivertNotification)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 5)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            // Convert.ToUInt16 throws FormatException on a non-numeric field and OverflowException
            // above 65535, so a bad call id ends construction before any later field is read.
            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            DivertStatus = new ComplexTypes.DivertStatus(parameters[2]);
            DivertedAddress = ComplexTypes.Address.UnitOrGroupAddress(parameters[3]);
            DiversionAddress = ComplexTypes.Address.UnitOrGroupAddress(parameters[4]);
        }
    }
}
