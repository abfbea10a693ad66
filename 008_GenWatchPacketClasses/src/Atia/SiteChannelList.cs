/*
 * Wraps a private list of site and channel pairs and prints them as site-position text, optionally
 * followed by the time slots in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
    //Site Channel list
    public class SiteChannelList
    {
        public SiteChannel this[int index]
        {
            get { return Sites[index]; }
            set { Sites[index] = value; }
        }

        public int Count { get { return Sites.Count; } }

        List<SiteChannel> Sites = new List<SiteChannel> { };

        public SiteChannelList() : base() { }

        public void Clear() { Sites.Clear(); }
        public void Add(SiteChannel site) { Sites.Add(site); }
        public void RemoveAt(int index) { Sites.RemoveAt(index); }

        /// <summary>
        /// Each entry prints as the site id and channel position; with showSlots true, a bracketed
        /// slot list follows.
        /// </summary>
        public String ToString(bool showSlots)
        {
            int i;
            StringBuilder sb = new StringBuilder();

            if (Sites.Count == 0)
            {
                return string.Empty;
            }

            for (i = 0; i < Sites.Count; i++)
            {
                if (i > 0)
                {
                    sb.Append(",");
                }

                sb.Append(Sites[i].Site.Id + "-" + Sites[i].Channel.Position);

                if (showSlots)
                {
                    sb.Append("(");

                    // Slot1 alone prints 1, Slot2 alone prints 2, and both print 1:2; any other
                    // bitmap value leaves empty brackets "()". Site 4, channel 2 with both slots
                    // gives "4-2(1:2)".
                    if (Sites[i].Slots == SlotBitmap.Slot1)
                    {
                        sb.Append("1");
                    }
                    else if (Sites[i].Slots == SlotBitmap.Slot2)
                    {
                        sb.Append("2");
                    }
                    else if (Sites[i].Slots == (SlotBitmap.Slot1 | SlotBitmap.Slot2))
                    {
                        sb.Append("1:2");
                    }

                    sb.Append(")");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// The plain override omits the slots.
        /// </summary>
        public override string ToString()
        {
            return ToString(false);
        }
    }
}
