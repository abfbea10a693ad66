/*
 * Builds the colon-separated DIP text for sending data on a call: the base request text, the call
 * id, an empty third field and then the data.
 */
using DorneFen.Packets.Tn9400.ComplexTypes;

using System.Xml.Serialization;

namespace DorneFen.Packets.Tn9400.Requests
{
    public class TransmitData : BaseRequest
    {
        public CallId CallId;
        public string NotUsed;
        public Data Data;

        public TransmitData(CallId callId, Data data)
            : base(RequestTypes.TransmitData)
        {
			CallId = callId;
			// The third field is always sent empty, so the output reads "<base>:<call
			// id>::<data>"; leaving it out would move the data into the third position.
			NotUsed = string.Empty;
            Data = data;
        }

        /// <summary>
        /// Returns the request formatted for sending over a DIP connection
        /// </summary>
        /// <returns></returns>
        public override string RenviRexRequestString()
        {
            /// &lt;transmitdata&gt;:&lt;call_id&gt;:&lt;timestamp&gt;:&lt;data&gt;
            return string.Format("{0}:{1}:{2}:{3}", base.RenviRexRequestString(), CallId.DipString, NotUsed, Data.DipString);
        }
    }
}
