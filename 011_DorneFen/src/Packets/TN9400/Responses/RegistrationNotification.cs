using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    class RegistrationNotification : BaseResponse
    {
        public ushort SiteNumber;
        public ComplexTypes.Address Address;

        public RegistrationNotification(String dip) : base(ResponseTypes.RegistrationNotification)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 3)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);


            SiteNumber = Convert.ToUInt16(parameters[1]);
            Address = ComplexTypes.Address.UnitOrGroupAddress(parameters[2]);
        }
    }
}
