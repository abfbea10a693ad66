/*
 * Holds a deaff message: a sequence number and a record with the same four string fields as the
 * aff record (time, group, suid and response), with MessageType fixed to Deaff. The parameterless
 * constructor leaves deaff null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonDeaffMessage : DipJsonBaseMessage 
    {
        public int seq { get; set; }
        public DipJsonDeaffClass deaff { get; set; }

        public override DipJsonBaseMessage.DipMessageTypes MessageType { get { return DipJsonBaseMessage.DipMessageTypes.Deaff; } }

        public DipJsonDeaffMessage() { }

        /// <summary>
        /// With true, deaff gets fixed sample strings and seq stays 0; with false nothing is set.
        /// </summary>
        public DipJsonDeaffMessage(bool test)
        {
            if (test)
            {
                deaff = new DipJsonDeaffClass();
                deaff.group = "A43972CC13EC";
                deaff.response = "S";
                deaff.suid = "A43972CC0013EC";
                deaff.time = "2014-02-03T16:02:08.0422";
            }
        }
    }

    public class DipJsonDeaffClass
    {
        public string time { get; set; }
        public string group { get; set; }
        public string suid { get; set; }
        public string response { get; set; }
    }
}
