using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class Wait : BaseResponse
    {
        public ComplexTypes.CallId CallId;
        public ComplexTypes.WaitReason WaitReason;

        public Wait(String dip) : base(ResponseTypes.Wait)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            if (parameters.Length != 3)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            CallId = new ComplexTypes.CallId(Convert.ToUInt16(parameters[1]));
            WaitReason = new ComplexTypes.WaitReason(parameters[2]);
        }
    }
}
