/*
 * Holds a dereg message: a sequence number and a record of time, suid and response strings, with
 * MessageType fixed to Dereg. dereg is null after the parameterless constructor.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonDeregMessage : DipJsonBaseMessage
    {
        public int seq { get; set; }
        public DipJsonDeregClass dereg { get; set; }

        public override DipMessageTypes MessageType { get { return DipMessageTypes.Dereg; } }

        public DipJsonDeregMessage() { }

        /// <summary>
        /// The sample fills all three record fields; there is no group here, unlike the aff and
        /// deaff samples.
        /// </summary>
        public DipJsonDeregMessage(bool test)
        {
            if (test)
            {
                dereg = new DipJsonDeregClass();
                dereg.response = "S";
                dereg.suid = "A43972CC0013EC";
                dereg.time = "2014-02-03T16:02:08.0422";
            }
        }
    }

    public class DipJsonDeregClass
    {
        public string time { get; set; }
        public string suid { get; set; }
        public string response { get; set; }
    }
}
