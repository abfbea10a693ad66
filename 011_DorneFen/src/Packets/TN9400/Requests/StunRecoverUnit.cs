/*
 * Holds a StunRecoverCommandType command aimed at one target address within a call, rendered after
 * the base text and call id.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class StunRecoverUnit : BaseRequest
    {
        public CallId CallId;
        public StunRecoverCommandType CommandType;
        public Address TargetAddress;


        public StunRecoverUnit(CallId callId, StunRecoverCommandType commandType, Address targetAddress)
            : base(RequestTypes.StunRecoverUnit)
        {
            CallId = callId;
            CommandType = commandType;
            TargetAddress = targetAddress;
        }


        /// <summary>
        /// Four parts in order: base, CallId, CommandType and TargetAddress.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}",
                base.RenviRexRequestString(),
                CallId.DipString,
                CommandType.DipString,
                TargetAddress.DipString
                );
        }
    }
}
