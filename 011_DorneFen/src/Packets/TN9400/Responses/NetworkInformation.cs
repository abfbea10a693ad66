/*
 * Parses a colon-delimited network information reply of exactly four fields into a network type
 * and two raw strings.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class NetworkInformation : BaseResponse
    {
        public ComplexTypes.NetworkType Type;
        public String ProductCode;
        public String SoftwareVersion;

        public NetworkInformation(String dip) : base(ResponseTypes.NetworkInformation)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 4)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            Type = new ComplexTypes.NetworkType(parameters[1]);
            // Both strings are stored verbatim, so a colon inside the product code or the version
            // makes five fields and is rejected above.
            ProductCode = parameters[2];
            SoftwareVersion = parameters[3];
        }
    }
}
