/*
 * Parses a colon-delimited notification of exactly five fields into one address, two group
 * addresses and an integer update time.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class RcgaNotification : BaseResponse
    {
        public ComplexTypes.Address Address;
        public ComplexTypes.Address Group1;
        public ComplexTypes.Address Group2;
        public int UpdateTime;

        public RcgaNotification(String dip) : base(ResponseTypes.RcgaNotification)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 5)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            // All three address fields are resolved the same way, through UnitOrGroupAddress.
            Address = ComplexTypes.Address.UnitOrGroupAddress(parameters[1]);
            Group1 = ComplexTypes.Address.UnitOrGroupAddress(parameters[2]);
            Group2 = ComplexTypes.Address.UnitOrGroupAddress(parameters[3]);
            // Convert.ToInt32 throws on a non-numeric or out-of-range update time, after the
            // addresses have already been assigned.
            UpdateTime = Convert.ToInt32(parameters[4]);
        }
    }
}
