/*
 * Names a single sub-code, zero, grouped under the namespace named for the Radio_Respond opcode.
 */
namespace GenWatchTools.Pearl.Radio_Respond
{
    public enum Radio_RespondType : int
    {
        RADIO_RESPOND = 0x0000,
    }
}
