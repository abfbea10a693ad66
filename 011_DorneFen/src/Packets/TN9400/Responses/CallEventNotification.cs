using System;
using System.Linq;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    /// <summary>
    /// This response is returned when an MCM_CALL_EVENT_NOTIF message is received from the Message Switch.
    /// A call event notification is "first level" proof that a call has proceeded to a certain point.
    /// It distinguishes a call that is "underway" from a call request that has yet to be acted upon.
    /// </summary>
    public class CallEventNotification : BaseResponse
    {
        /// <summary>
        /// The internal identification number assigned by the Tn9400 to track a call.
        /// </summary>
        public CallId CallId;
        /// <summary>
        /// CallEventType come from the Radio System when something about the call changes: C (cleared), T (transition), U (upgraded).
        /// </summary>
        public CallEventType EventType;
        /// <summary>
        /// If the event type is T or U, this field (Otherwise 0) will be the ISSI or GSSI the transition is to.
        /// </summary>
        public Address Address;

        /// <summary>
        /// This constructor is used to parse a DIP respose string into a csp.  To construct a CallEventNotification, use a TN9400 connection to receive.
        /// </summary>
        /// <param name="dip"></param>
        public CallEventNotification(string dip)
            : base(ResponseTypes.CallEventNotification)
        {
            string[] values = dip.Split(new char[] { ':' });

            if (values.Length != 4)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                CallId = new CallId(Convert.ToUInt16(values[1]));
                EventType = new CallEventType(values[2]);
                Address = Address.UnitOrGroupAddress(values[3]);
            }
        }

    }
}
