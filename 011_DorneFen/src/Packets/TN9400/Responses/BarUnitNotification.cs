/*
 * Parses a colon-separated bar unit message into a call id, a status and a target address, and can
 * add those values as named fields after the base ones.
 */
using System;
using System.Linq;
using System.Collections.Specialized;

using System.Xml.Serialization;
using DorneFen.Packets.Tn9400.ComplexTypes;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class BarUnitNotification : BaseResponse
    {
        public CallId CallId;
        public CommandStatusOrBarStatus Status;
        public Address TargetAddress;

        public BarUnitNotification(string dip)
            : base(ResponseTypes.BarUnitNotification)
        {
            string[] values = dip.Split(new char[] { ':' });

            // Field 0 is the message type and exactly three values must follow, so a missing or
            // extra colon throws FormatException carrying the raw text.
            if (values.Length != 4)
            {
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);
            }
            else
            {
                // Convert.ToUInt16 throws on non-numeric text or values above 65535.
                CallId = new CallId(Convert.ToUInt16(values[1]));
                Status = new CommandStatusOrBarStatus(values[2]);
                TargetAddress = Address.UnitOrGroupAddress(values[3]);
            }
        }

        /// <summary>
        /// Adds this message's values after whatever the base class adds; the caller must pass a
        /// non-null collection.
        /// </summary>
        public override void GetFields(ref NameValueCollection fields)
        {
            base.GetFields(ref fields);

            fields.Add("Call Id", CallId.Value.ToString());
            fields.Add("Status", Status.Value.ToString());
            fields.Add("Id", TargetAddress.DipString);
        }
    }
}
