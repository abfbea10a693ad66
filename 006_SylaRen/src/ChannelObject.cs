/*
 * Describes one channel by its source, base frequency, spacing and channel type, and derives its
 * slot count and slot numbers.
 */
using System;

namespace SylaRen
{
    internal class ChannelObject
    {
        #region Constructor

        public ChannelObject()
        {
        }

        #endregion

        #region Public Properties

        public string source;
        public int baseFrequency;
        public ChannelTypes channeltype;
        public int channelSpacing;

        #endregion

        #region Methods

        public int GetSlots()
        {
            return FitHelper.GetSlotsFromChannelType(channeltype);
        }

        public int GetSlotNumber(int ChannelNumber)
        {
            // Maps a channel number to a 1-based slot. With 2 slots, channel 7 gives 7 % 2 + 1 = 2
            // and channel 6 gives 1. With 1 slot, every channel is slot 1.
            return (ChannelNumber % GetSlots() + 1);
        }

        public Boolean IsMultislot
        {
            get
            {
                return (GetSlots() > 1);
            }
        }

        #endregion
    }
}
