/*
 * Codeword message: a sequence number plus a record of time, direction text, site, channel and
 * data string, with MessageType fixed to Cw. It has no sample constructor, so cw stays null until
 * set.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonCodewordMessage : DipJsonBaseMessage
    {
        public int seq { get; set; }
        public DipJsonCodewordClass cw { get; set; }

        public override DipMessageTypes MessageType { get { return DipMessageTypes.Cw; } }
    }

    public class DipJsonCodewordClass
    {
        public string time { get; set; }
        public string dir { get; set; }
        public int site { get; set; }
        public int channel { get; set; }
        public string data { get; set; }
    }
}
