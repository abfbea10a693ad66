/*
 * Represents a keep-alive response; the received string is never parsed.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    [Serializable()]
    public class KeepAlive : BaseResponse
    {
        public KeepAlive(String dip) : base(ResponseTypes.KeepAlive)
        {
        }
    }
}
