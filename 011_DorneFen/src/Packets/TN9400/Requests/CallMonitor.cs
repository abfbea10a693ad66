/*
 * Holds a call-monitor request carrying only a monitor state, rendered as the base text and the
 * state's DipString.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class CallMonitor : BaseRequest
    {
        public MonitorState Type;


        public CallMonitor(MonitorState type)
            : base(RequestTypes.CallMonitor)
        {
            Type = type;
        }


        /// <summary>
        /// Gives exactly two colon-separated parts: the base text and the monitor state.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Type.DipString);
        }
    }
}
