/*
 * Holds a call-connect request. The RTP address and port are private and appear only in the
 * rendered string, after the call id and maximum time.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class CallConnect : BaseRequest
    {
        public CallId CallId;
        public int MaxTime;
        private String RtpAddress;
        private int RtpPort;


        public CallConnect(CallId callId, int maxTime, String rtpAddress, int rtpPort)
            : base(RequestTypes.CallConnect)
        {
            CallId = callId;
            MaxTime = maxTime;
            RtpAddress = rtpAddress;
            RtpPort = rtpPort;
        }


        public override String RenviRexRequestString()
        {
            // MaxTime and RtpPort are formatted as plain integers and RtpAddress as given, so a
            // null address leaves an empty segment between two colons.
            return String.Format("{0}:{1}:{2}:{3}:{4}", base.RenviRexRequestString(), CallId.DipString, MaxTime, RtpAddress, RtpPort);
        }
    }
}
