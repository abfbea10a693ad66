/*
 * Keeps a table of sixteen channel identifiers, each with a base frequency and a spacing. Update
 * fills the table, and GetFrequency and ValidChannel read it to turn an identifier plus a channel
 * number into a frequency.
 */
namespace GenWatchTools.P25
{
    class ChannelObject
    {
        //channel is active when set.  if not active then the other values are irrelevant.
        public bool Active;
        public int baseFrequency;
        public int channelSpacing;
    }

    public class ChannelListObject
    {
        /// <summary>
        /// Indexed by identifier 0-15; a slot stays null until Update first writes it.
        /// </summary>
        ChannelObject[] channels;

        public ChannelListObject()
        {
            channels = new ChannelObject[16];
        }

        /// <summary>
        /// Update the channel values based on the channel identifier update packet received.
        /// </summary>
        /// <param name="Identifier"></param>
        /// <param name="baseFrequency"></param>
        /// <param name="channelspacing"></param>
        public void Update(int Identifier, int baseFrequency, int channelspacing)
        {
            // Identifiers outside 0-15 are ignored silently, and a repeated identifier overwrites
            // the earlier base and spacing.
            if (Identifier >= 0 && Identifier < 16)
            {
                if (channels[Identifier] == null)
                    channels[Identifier] = new ChannelObject();
                if (channels[Identifier] != null)
                {
                    //assuming if we get the data here that the channel is active
                    channels[Identifier].Active = true;

                    channels[Identifier].baseFrequency = baseFrequency;
                    channels[Identifier].channelSpacing = channelspacing;
                }
            }
        }

        public int GetFrequency(int Identifier, int channelNumber)
        {
            int channelFrequency;
            // Identifier must be 0-15 or the array index throws; an unset or inactive slot yields
            // -1.
            if (channels[Identifier] != null)
            {
                if (channels[Identifier].Active)
                {
                    channelFrequency = channels[Identifier].baseFrequency;
                    // Each spacing unit is worth 125, so spacing 100 with base 851006250 puts
                    // channel 10 at 851006250 + 10 × 12500 = 851131250.
                    channelFrequency += (int)(channelNumber * (channels[Identifier].channelSpacing * .125 * 1000));
                    return channelFrequency;
                }
            }

            return -1;
        }

        public bool ValidChannel(int Id)
        {
            return channels[Id] != null && channels[Id].Active;
        }
    }
}
