/*
 * Holds a request to join one call to another. Both are CallId values, so only the rendered order,
 * current call first and then the call to join, tells them apart.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Join : BaseRequest
    {
        public CallId CallId;
        public CallId CallIdToJoin;


        public Join(CallId callId, CallId callIdToJoin)
            : base(RequestTypes.Join)
        {
            CallId = callId;
            CallIdToJoin = callIdToJoin;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}", base.RenviRexRequestString(), CallId.DipString, CallIdToJoin.DipString);
        }
    }
}
