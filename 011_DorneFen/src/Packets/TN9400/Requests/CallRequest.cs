/*
 * Holds a full call request: call id, modifier, priority, maximum time, source and destination
 * addresses, call type and data. Each value is stored as passed, and none is read until
 * RenviRexRequestString builds the text.
 */
using System;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class CallRequest : BaseRequest
    {
        public CallId CallId;
        public CallModifier CallModifier;
        public Priority Priority;
        public int MaxTime;
        public Address FromAddress;
        public Address ToAddress;
        public CallType CallType;
        public Data Data;


        public CallRequest(
            CallId callId,
            CallModifier callModifier,
            Priority priority,
            int maxTime,
            Address fromAddress,
            Address toAddress,
            CallType callType,
            Data data
            )
            : base(RequestTypes.CallRequest)
        {
            CallId = callId;
            CallModifier = callModifier;
            Priority = priority;
            MaxTime = maxTime;
            FromAddress = fromAddress;
            ToAddress = toAddress;
            CallType = callType;
            Data = data;
        }


        /// <summary>
        /// The output has nine colon-separated parts: base, CallId, CallModifier, Priority,
        /// MaxTime, FromAddress, ToAddress, CallType and Data. MaxTime is the only part not taken
        /// from a DipString property; it is printed as a plain integer.
        /// </summary>
        public override String RenviRexRequestString()
        {
            return String.Format(
                "{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}",
                base.RenviRexRequestString(),
                CallId.DipString,
                CallModifier.DipString,
                Priority.DipString,
                MaxTime,
                FromAddress.DipString,
                ToAddress.DipString,
                CallType.DipString,
                Data.DipString
                );
        }
    }
}
