/*
 * Holds a divert request that names three addresses besides the call id and divert type: the
 * address being diverted, the address it is diverted to, and the address that started the request.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class DivertRequest : BaseRequest
    {
        public CallId CallId;
        public DivertRequestType DivertType;
        public Address DivertedAddress;
        public Address DiversionAddress;
        public Address InitiatingAddress;


        /// <summary>
        /// All three address arguments share one type, so they are easy to swap by mistake; the
        /// order here is diverted, diversion, initiating.
        /// </summary>
        public DivertRequest(
            CallId callId,
            DivertRequestType divertType,
            Address divertedAddress,
            Address diversionAddress,
            Address initiatingAddress
            )
            : base(RequestTypes.DivertRequest)
        {
            CallId = callId;
            DivertType = divertType;
            DivertedAddress = divertedAddress;
            DiversionAddress = diversionAddress;
            InitiatingAddress = initiatingAddress;
        }


        /// <summary>
        /// Six colon-separated parts in the constructor's order: base, CallId, DivertType,
        /// DivertedAddress, DiversionAddress and InitiatingAddress.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}:{4}:{5}",
                base.RenviRexRequestString(),
                CallId.DipString,
                DivertType.DipString,
                DivertedAddress.DipString,
                DiversionAddress.DipString,
                InitiatingAddress.DipString
                );
        }
    }
}
