/*
 * Parses a colon-delimited login reply into a protocol version, a result code and an optional
 * source channel.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class Login : BaseResponse
    {
        public ComplexTypes.ProtocolVersion ProtocolVersion;
        public ComplexTypes.ResultCode ResultCode;
        public int SourceChannel;

        public Login(String dip) : base(ResponseTypes.Login)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            // At least three fields are needed, and longer strings are accepted.
            if (parameters.Length < 3)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            ProtocolVersion = new ComplexTypes.ProtocolVersion(parameters[1]);
            ResultCode = new ComplexTypes.ResultCode(parameters[2]);

            // SourceChannel stays 0 when it is absent; for example "x:2:0" splits into three parts
            // and skips this branch.
            if (parameters.Length >= 4)
                SourceChannel = Convert.ToInt32(parameters[3]);
        }
    }
}
