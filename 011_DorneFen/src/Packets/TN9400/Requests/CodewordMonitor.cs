/*
 * Holds a codeword-monitor request whose only value, the monitor state, is stored as Action and
 * rendered after the base text.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class CodewordMonitor : BaseRequest
    {
        public MonitorState Action;


        public CodewordMonitor(MonitorState action)
            : base(RequestTypes.CodewordMonitor)
        {
            Action = action;
        }


        /// <summary>
        /// Same two-part form as the other monitor requests: the base text, then the state's
        /// DipString.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Action.DipString);
        }
    }
}
