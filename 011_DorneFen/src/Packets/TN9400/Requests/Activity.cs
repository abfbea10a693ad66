/*
 * Holds an activity request for one call and renders it as the base request text followed by the
 * call id and activity type, joined by colons.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class Activity : BaseRequest
    {
        public CallId CallId;
        public ActivityType Type;


        public Activity(CallId callId, ActivityType type)
            : base(RequestTypes.Activity)
        {
            CallId = callId;
            Type = type;
        }


        /// <summary>
        /// The constructor checks nothing; each part is read from its DipString only here.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format("{0}:{1}:{2}", base.RenviRexRequestString(), CallId.DipString, Type.DipString);
        }
    }
}
