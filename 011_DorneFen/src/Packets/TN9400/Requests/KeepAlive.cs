using DorneFen.Packets.Tn9400.ComplexTypes;

using System.Xml.Serialization;

namespace DorneFen.Packets.Tn9400.Requests
{
    /// <summary>
    /// When a DIP connection has been idle for a period of time, a keep-alive message proves that the client is still alive and wants to keep the connection.  Otherwise, the connection is closed.
    /// </summary>
    public class KeepAlive : BaseRequest
    {
        public KeepAlive()
            : base(RequestTypes.KeepAlive)
        {
        }

        /// <summary>
        /// Returns the request formatted for sending over a DIP connection
        /// </summary>
        /// <returns></returns>
        public override string RenviRexRequestString()
        {
            /// &lt;keepalive&gt;
            return base.RenviRexRequestString() + ":";
        }
    }
}
