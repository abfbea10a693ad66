/*
 * Holds a divert request for a call: a divert type and the address to divert to, rendered after
 * the base text and call id in that order.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Divert : BaseRequest
    {
        public CallId CallId;
        public DivertType Type;
        public Address DiversionAddress;


        public Divert(CallId callId, DivertType type, Address diversionAddress)
            : base(RequestTypes.Divert)
        {
            CallId = callId;
            Type = type;
            DiversionAddress = diversionAddress;
        }


        /// <summary>
        /// Four colon-separated parts: base, CallId, Type and DiversionAddress, each taken from its
        /// DipString.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}",
                base.RenviRexRequestString(),
                CallId.DipString,
                Type.DipString,
                DiversionAddress.DipString
                );
        }
    }
}
