/*
 * Holds a request to bar a unit within a call, rendered as the base text, call id, bar type and
 * unit address, colon-joined in that order.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class BarUnit : BaseRequest
    {
        public CallId CallId;
        public BarType Type;
        public Address UnitAddress;


        public BarUnit(CallId callId, BarType type, Address unitAddress)
            : base(RequestTypes.BarUnit)
        {
            CallId = callId;
            Type = type;
            UnitAddress = unitAddress;
        }


        /// <summary>
        /// The result has four colon-separated segments: the base text and then the three DipString
        /// values, each written as its component produces it.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}",
                base.RenviRexRequestString(),
                CallId.DipString,
                Type.DipString,
                UnitAddress.DipString
                );
        }
    }
}
