/*
 * Holds a hold request for a call together with a Connect value, rendered as the base text, the
 * call id and that value's DipString.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Hold : BaseRequest
    {
        public CallId CallId;
        public Connect Connect;


        public Hold(CallId callId, Connect connect)
            : base(RequestTypes.Hold)
        {
            CallId = callId;
            Connect = connect;
        }


        /// <summary>
        /// Three parts: base, CallId and Connect.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}", base.RenviRexRequestString(), CallId.DipString, Connect.DipString);
        }
    }
}
