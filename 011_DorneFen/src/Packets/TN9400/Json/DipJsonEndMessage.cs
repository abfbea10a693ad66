/*
 * Holds an end message: a sequence number and a record of time, type, call_id and reason strings,
 * with MessageType fixed to End. The parameterless constructor leaves end null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonEndMessage : DipJsonBaseMessage 
    {
        public int seq { get; set; }
        public DipJsonEndClass end { get; set; }

        public override DipJsonBaseMessage.DipMessageTypes MessageType { get { return DipJsonBaseMessage.DipMessageTypes.End; } }

        public DipJsonEndMessage() { }

        /// <summary>
        /// Passing true sets all four record fields to fixed sample strings; seq is left at 0
        /// either way.
        /// </summary>
        public DipJsonEndMessage(bool test)
        {
            if (test)
            {
                end = new DipJsonEndClass();
                end.call_id = "1321-AACC12";
                end.reason = "O";
                end.time = "2014-02-03T16:02:08.0422";
                end.type = "G";
            }
        }
    }

    public class DipJsonEndClass
    {
        public string time { get; set; }
        public string type { get; set; }
        public string call_id { get; set; }
        public string reason { get; set; }
    }
}
