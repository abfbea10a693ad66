/*
 * Holds an aff message as a sequence number and a nested record whose time, group, suid and
 * response are all raw strings, with MessageType fixed to Aff. The parameterless constructor
 * leaves aff null.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonAffMessage : DipJsonBaseMessage 
    {
        public int seq { get; set; }
        public DipJsonAffClass aff { get; set; }

        public override DipMessageTypes MessageType { get { return DipMessageTypes.Aff; } }

        public DipJsonAffMessage() { }

        /// <summary>
        /// Passing true fills aff with fixed sample strings while seq stays 0; passing false gives
        /// the same object as the parameterless constructor.
        /// </summary>
        public DipJsonAffMessage(bool test)
        {
            if (test)
            {
                aff = new DipJsonAffClass();
                aff.group = "A43972CC13EC";
                aff.response = "S";
                aff.suid = "A43972CC0013EC";
                aff.time = "2014-02-03T16:02:08.0422";
            }
        }
    }

    public class DipJsonAffClass
    {
        public string time { get; set; }
        public string group { get; set; }
        public string suid { get; set; }
        public string response { get; set; }
    }
}
