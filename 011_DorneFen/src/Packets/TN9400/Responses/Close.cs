/*
 * Parses a three-field close message into the call id and the close reason.
 */
using System;
using System.Linq;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class Close : BaseResponse
    {
        public CallId CallId;
        public CloseReason CloseReason;

        public Close(string dip)
            : base(ResponseTypes.Close)
        {
            string[] values = dip.Split(new char[] { ':' });

            // Exactly two values must follow the message type; otherwise FormatException is thrown
            // with the raw message.
            if (values.Length != 3)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                // Convert.ToUInt16 throws on non-numeric text or values above 65535.
                CallId = new CallId(Convert.ToUInt16(values[1]));
                CloseReason = new CloseReason(values[2]);
            }
        }

    }
}
