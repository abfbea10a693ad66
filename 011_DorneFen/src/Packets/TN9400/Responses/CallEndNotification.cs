/*
 * Parses a three-field colon-separated end-of-call message into a site number and a channel
 * number, exposes them as display fields, and supplies a fixed packet type label.
 */
using System;
using System.Linq;
using System.Collections.Specialized;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class CallEndNotification : BaseResponse
    {
        public int SiteNumber;
        public int CcmCmmNumber;

        public CallEndNotification(string dip)
            : base(ResponseTypes.CallEndNotification)
        {
            string[] values = dip.Split(new char[] { ':' });

            // Field 0 is the message type; two values must follow, otherwise FormatException is
            // thrown with the raw message appended.
            if (values.Length != 3)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                // Convert.ToInt32 throws on non-numeric text, so a malformed number also aborts
                // construction.
                SiteNumber = Convert.ToInt32(values[1]);
                CcmCmmNumber = Convert.ToInt32(values[2]);
            }
        }

        public override void GetFields(ref NameValueCollection fields)
        {
            base.GetFields(ref fields);

            fields.Add("Site Id", SiteNumber.ToString());
            fields.Add("Channel Number", CcmCmmNumber.ToString());
        }

        /// <summary>
        /// Overrides the base label with fixed text for this response type.
        /// </summary>
        protected override string GetGenWatch3PacketTypeByResponseType()
        {
            return "End of Call";
        }
    }
}
