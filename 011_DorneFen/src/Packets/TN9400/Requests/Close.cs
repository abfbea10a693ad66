/*
 * Holds a request to close a call for a given reason, rendered as the base text, call id and close
 * reason, colon-joined.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Close : BaseRequest
    {
        public CallId CallId;
        public CloseReason CloseReason;


        public Close(CallId callId, CloseReason closeReason)
            : base(RequestTypes.Close)
        {
            CallId = callId;
            CloseReason = closeReason;
        }


        /// <summary>
        /// Three parts in a fixed order: base, call id, reason.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}", base.RenviRexRequestString(), CallId.DipString, CloseReason.DipString);
        }
    }
}
