/*
 * Holds a reg message: a sequence number and a record of time, suid, period and response, with
 * MessageType fixed to Reg. The parameterless constructor leaves reg null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonRegMessage : DipJsonBaseMessage
    {
        public int seq { get; set; }
        public DipJsonRegClass reg { get; set; }

        public override DipMessageTypes MessageType { get { return DipMessageTypes.Reg; } }

        public DipJsonRegMessage() { }

        /// <summary>
        /// The sample sets time, suid and response but not period, so period stays 0.
        /// </summary>
        public DipJsonRegMessage(bool test)
        {
            if (test)
            {
                reg = new DipJsonRegClass();
                reg.response = "S";
                reg.suid = "A43972CC0013EC";
                reg.time = "2014-02-03T16:02:08.0422";                
            }
        }
    }

    public class DipJsonRegClass
    {
        public string time { get; set; }
        public string suid { get; set; }
        public int period { get; set; }
        public string response { get; set; }
    }
}
