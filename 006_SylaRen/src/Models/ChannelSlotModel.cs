/*
 * Represents one time slot of a multi-slot channel. ChannelModel creates it with its slot number
 * and forwards slot-scoped packets to it, and it stores each packet and refreshes its text.
 */
namespace SylaRen.Models
{
    #region ChannelSlotModel

    internal class ChannelSlotModel : BaseChannelModel, IChannelSlotModel
    {
        #region Properties.

        public int Slot { get; private set; }

        #endregion

        #region Method

        internal ChannelSlotModel(string title, int slot, bool elapsedTimeFromUpdatePackets, int pttTimeout)
            : base(title, elapsedTimeFromUpdatePackets, pttTimeout)
        {
            Slot = slot;
        }

        public override void AddActivity(MessagePacket mp)
        {
            RPacket = mp.apacket;
            RefreshText(mp);
        }

        #endregion
    }

    #endregion
}
