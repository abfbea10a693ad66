/*
 * Holds a split request that names only the call to act on; the rendered string is the base text,
 * a colon and the call id.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Split : BaseRequest
    {
        public CallId CallId;


        public Split(CallId callId)
            : base(RequestTypes.Split)
        {
            CallId = callId;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), CallId.DipString);
        }
    }
}
