/*
 * Holds a group registration command within a call: a command type and the group address, rendered
 * after the base text and call id.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class RegisterGroup : BaseRequest
    {
        public CallId CallId;
        public RegisterGroupCommandType CommandType;
        public Address GroupAddress;


        public RegisterGroup(CallId callId, RegisterGroupCommandType commandType, Address groupAddress)
            : base(RequestTypes.RegisterGroup)
        {
            CallId = callId;
            CommandType = commandType;
            GroupAddress = groupAddress;
        }


        /// <summary>
        /// Four colon-separated parts in order: base, CallId, CommandType and GroupAddress.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}",
                base.RenviRexRequestString(),
                CallId.DipString,
                CommandType.DipString,
                GroupAddress.DipString
                );
        }
    }
}
