/*
 * Holds a site-monitor request carrying only a monitor state, rendered as the base text and the
 * state's DipString.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class SiteMonitor : BaseRequest
    {
        public MonitorState Type;


        public SiteMonitor(MonitorState type)
            : base(RequestTypes.SiteMonitor)
        {
            Type = type;
        }


        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}", base.RenviRexRequestString(), Type.DipString);
        }
    }
}
