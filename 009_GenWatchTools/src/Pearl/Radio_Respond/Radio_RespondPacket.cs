/*
 * Packet subclass for the Radio_Respond opcode, giving a typed Subcode view of the same stored
 * byte and a factory that maps a subcode to its packet class.
 */
namespace GenWatchTools.Pearl.Radio_Respond
{
    public class Radio_RespondPacket : Packet
    {
        public Radio_RespondType Subcode
        {
            get { return (Radio_RespondType)fSubcode; }
            set { fSubcode = (byte)value; }
        }
        public Radio_RespondPacket()
        {
            Opcode = OpcodeType.Radio_Respond;
        }
        public static Packet CreateSubPacket(int subcode)
        {
            Radio_RespondType aSubcode = (Radio_RespondType)subcode;
            switch (aSubcode)
            {
                case Radio_RespondType.RADIO_RESPOND:
                    return new GenWatchTools.Pearl.Radio_Respond.RADIO_RESPOND();
                default:
                    // Unknown subcodes return a plain Packet, whose opcode is not set to
                    // Radio_Respond.
                    return new Packet();
            }
        }
    }
}
