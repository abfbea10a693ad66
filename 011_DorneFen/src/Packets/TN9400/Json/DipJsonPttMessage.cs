/*
 * Holds a ptt message: a sequence number and a record of time, type, originator, originator type,
 * destination, call id, source and reason, with MessageType fixed to Ptt. The parameterless
 * constructor leaves ptt null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonPttMessage : DipJsonBaseMessage
    {
        public int seq { get; set; }
        public DipJsonPttClass ptt { get; set; }

        public override DipMessageTypes MessageType { get { return DipMessageTypes.Ptt; } }

        public DipJsonPttMessage() { }

        /// <summary>
        /// Passing true sets every field of the record to a fixed sample; source is set to 0, which
        /// is also its default.
        /// </summary>
        public DipJsonPttMessage(bool test)
        {
            if (test)
            {
                ptt = new DipJsonPttClass();
                ptt.call_id = "1321-AACC12";
                ptt.dest = "A43972CC00234D";
                ptt.orig = "A43972CC0013EC";
                ptt.orig_type = "C";
                ptt.reason = "S";
                ptt.source = 0;
                ptt.time = "2014-02-03T16:02:08.0422";
                ptt.type = "G";
            }
        }
    }

    public class DipJsonPttClass
    {
        public string time { get; set; }
        public string type { get; set; }
        public string orig { get; set; }
        public string orig_type { get; set; }
        public string dest { get; set; }
        public string call_id { get; set; }
        /// <summary>
        /// source is the only integer in the record; the other seven fields are strings.
        /// </summary>
        public int source { get; set; }
        public string reason { get; set; }
    }
}
