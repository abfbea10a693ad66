/*
 * Radio_Respond packet with its RADIO_RESPOND subcode preset, flagged for both portable and mobile
 * radios.
 */
namespace GenWatchTools.Pearl.Radio_Respond
{
    public class RADIO_RESPOND : Radio_RespondPacket
    {
        public RADIO_RESPOND()
        {
            Subcode = Radio_RespondType.RADIO_RESPOND;
            RadioType = RadioType.Portable | RadioType.Mobile;
        }
    }
}
