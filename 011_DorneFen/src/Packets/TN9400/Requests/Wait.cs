/*
 * Builds the colon-separated DIP text for a wait request: the base request text followed by the
 * call id and the wait reason, each rendered through its DipString.
 */
using DorneFen.Packets.Tn9400.ComplexTypes;

using System.Xml.Serialization;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Wait : BaseRequest
    {
        public CallId CallId;
        public WaitReason WaitReason;

        /// <summary>
        /// Both arguments are stored as given; a null one surfaces only later as a
        /// NullReferenceException when the request string is built.
        /// </summary>
        public Wait(CallId callId, WaitReason waitReason)
            : base(RequestTypes.Wait)
        {
            CallId = callId;
            WaitReason = waitReason;
        }

        /// <summary>
        /// Returns the request formatted for sending over a DIP connection
        /// </summary>
        /// <returns></returns>
        public override string RenviRexRequestString()
        {
            ///<wait>:<call_id>:<wait_reason>
            return string.Format("{0}:{1}:{2}", base.RenviRexRequestString(), CallId.DipString, WaitReason.DipString);

        }
    }
}
