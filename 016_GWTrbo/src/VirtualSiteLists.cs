/*
 * Keeps a sorted set of sites, each flagged wide area or not for timeslot 1 and 2, and derives six
 * comma-joined lists from it for call permit packets. AddSite and RemoveSite change the set and,
 * only when something changed, call RefreshLists to rebuild every list, so the lists always match
 * the set. Entries are site IDs ("5"), site-channel pairs ("5-1") and site-channel-slot triples
 * ("5-1-1" or "5-1-2"). GetFields writes the lists for the packet's slot into its decoded fields,
 * but only when that packet's own site, channel and slot are already listed. Copy returns an
 * independent deep copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GenWatchHelper;
using GenWatchPacketClasses;

namespace GW_Trbo
{
    /// <summary>
    /// Class to manage the site slot wide area lists that are sent out in the call permit packets
    /// </summary>
    public class IPSCSiteListManager
    {
        //A sorted list of sites to make creating the site lists more efficient if the lists need to be udpated.
        SortedList<int, SiteSlotsWideAreaStatus> Sites = new SortedList<int, SiteSlotsWideAreaStatus>();


        //The site lists
        List<string> siteList1 = new List<string>();
        /// <summary>
        /// Lists ending in 1 hold sites whose slot 1 is wide area, and lists ending in 2 hold those
        /// whose slot 2 is.
        /// </summary>
        List<string> siteList2 = new List<string>();
        List<string> siteChannelList1 = new List<string>();
        List<string> siteChannelList2 = new List<string>();
        List<string> siteChannelSlotList1 = new List<string>();
        List<string> siteChannelSlotList2 = new List<string>();

        /// <summary>
        /// Union of both slot lists with duplicates removed. Slot 1 sites come first, then
        /// slot-2-only sites, so slot1 {3,5} and slot2 {5,7} give "3,5,7".
        /// </summary>
        public string SiteList
        {
            get
            {
                return String.Join(",", siteList1.Concat(siteList2).Distinct().ToList());
            }
        }

        /// <summary>
        /// An empty list joins to an empty string.
        /// </summary>
        public string SiteList1
        {
            get
            {
                return string.Join(",", siteList1);
            }
        }

        public string SiteList2
        {
            get
            {
                return string.Join(",", siteList2);
            }
        }

        /// <summary>
        /// Entries look like "5-1". The channel part is always 1 because RefreshLists hard-codes
        /// it.
        /// </summary>
        public string SiteChannelList1
        {
            get
            {
                return string.Join(",", siteChannelList1);
            }
        }

        public string SiteChannelList2
        {
            get
            {
                return string.Join(",", siteChannelList2);
            }
        }


        /// <summary>
        /// Entries look like "5-1-1". The slot 2 list holds the matching "5-1-2" form.
        /// </summary>
        public string SiteChannelSlotList1
        {
            get
            {
                return string.Join(",", siteChannelSlotList1);
            }
        }

        public string SiteChannelSlotList2
        {
            get
            {
                return string.Join(",", siteChannelSlotList2);
            }
        }

        public IPSCSiteListManager()
        {
        }




        /// <summary>
        /// Clears and rebuilds all six lists from Sites. SortedList iterates in ascending site ID,
        /// so each list comes out ordered by numeric ID. A site with both flags set lands in both
        /// slot groups, and a site with neither is in no list.
        /// </summary>
        private void RefreshLists()
        {
            siteList1.Clear();
            siteList2.Clear();
            siteChannelList1.Clear();
            siteChannelList2.Clear();
            siteChannelSlotList1.Clear();
            siteChannelSlotList2.Clear();


            for( int sitenum = 0; sitenum < Sites.Count; sitenum++ )
            {
                string site = Sites.Values[sitenum].SiteID.ToString();
                string channel = site + "-1";
                string channelSlot = string.Empty;

                if (Sites.Values[sitenum].Slot1WideArea)
                {
                    if (!siteList1.Contains(site))
                    {
                        siteList1.Add(site);
                    }

                    if (!siteChannelList1.Contains(channel))
                    {
                        siteChannelList1.Add(channel);
                    }

                    channelSlot = channel + "-1";
                    if( !siteChannelSlotList1.Contains(channelSlot) )
                    {
                        siteChannelSlotList1.Add(channelSlot);
                    }
                }

                if (Sites.Values[sitenum].Slot2WideArea)
                {
                    if (!siteList2.Contains(site))
                    {
                        siteList2.Add(site);
                    }

                    if (!siteChannelList2.Contains(channel))
                    {
                        siteChannelList2.Add(channel);
                    }

                    channelSlot = channel + "-2";
                    if( !siteChannelSlotList2.Contains(channelSlot) )
                    {
                        siteChannelSlotList2.Add(channelSlot);
                    }
                }
            }
        }



        /// <summary>
        /// Returns without touching the packet when no sites are known. The site ID comes from
        /// Decoder.Settings and the channel and slot from Decoder.Fields, defaulting to "0", "1"
        /// and "1". For example, site 5, channel 1, slot 2 builds "5-1-2". Because the lists only
        /// hold channel 1, a packet reporting any other channel never matches and is left
        /// unchanged.
        /// </summary>
        public void GetFields(ref GenWatch3DataPacket apacket)
        {
            if (Sites.Count == 0)
            {
                return;
            }

            string siteId = GWCommon.GetArrayValue("Site ID", apacket.Decoder.Settings, "0");
            string channel = GWCommon.GetArrayValue("Channel Position", apacket.Decoder.Fields, "1");
            string slot = GWCommon.GetArrayValue("Slot Number", apacket.Decoder.Fields, "1");

            // Any slot value other than "2", including the default "1", is checked against the
            // slot 1 list. A value such as "3" builds a key that list never holds, so the method
            // returns.
            if (GWCommon.StringCompare(slot, "2"))
            {
                if (!this.siteChannelSlotList2.Contains(siteId + "-" + channel + "-" + slot))
                {
                    return;
                }
            }
            else
            {
                if (!this.siteChannelSlotList1.Contains(siteId + "-" + channel + "-" + slot))
                {
                    return;
                }
            }


            // Re-reads the slot with the same default, so it takes the same branch as the check
            // above.
            if (GWCommon.StringCompare("2", GWCommon.GetArrayValue("Slot Number", apacket.Decoder.Fields, "1")))
            {
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site ID List", this.SiteList2, true);
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Channel List", this.SiteChannelList2, true);
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Channel Slot List", this.SiteChannelSlotList2, true);
            }
            else
            {
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site ID List", this.SiteList1, true);
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Channel List", this.SiteChannelList1, true);
                GenWatchTools.RawDataDecoder.SetField(apacket.Decoder.Fields, "Site Channel Slot List", this.SiteChannelSlotList1, true);
            }
        }


        /// <summary>
        /// A new ID is inserted and the lists rebuilt. For an existing ID the flags are changed in
        /// place, and the lists are rebuilt only if a flag actually differs. Clearing both flags
        /// keeps the site in Sites.
        /// </summary>
        public void AddSite(int siteId, bool slot1Wide, bool slot2Wide)
        {
            SiteSlotsWideAreaStatus site;
            if (!Sites.ContainsKey(siteId))
            {
                site = new SiteSlotsWideAreaStatus(siteId, slot1Wide, slot2Wide);
                Sites.Add(siteId, site);
                RefreshLists();
            }
            else
            {
                SiteSlotsWideAreaStatus site_temp = Sites[siteId];
                if ((site_temp.Slot1WideArea != slot1Wide) || (site_temp.Slot2WideArea != slot2Wide))
                {
                    site_temp.Slot1WideArea = slot1Wide;
                    site_temp.Slot2WideArea = slot2Wide;
                    RefreshLists();
                }
            }
        }

        /// <summary>
        /// An unknown ID is ignored and causes no rebuild.
        /// </summary>
        public void RemoveSite(int siteId)
        {
            if (Sites.ContainsKey(siteId))
            {
                Sites.Remove(siteId);
                RefreshLists();
            }
        }


        public IPSCSiteListManager Copy()
        {
            IPSCSiteListManager sitelistmanager = new IPSCSiteListManager();

            // Each value is a new SiteSlotsWideAreaStatus, so AddSite updating flags in place on
            // the copy cannot alter this instance's entries.
            sitelistmanager.Sites = new SortedList<int, SiteSlotsWideAreaStatus>(this.Sites.ToDictionary(kv => kv.Key, kv => new SiteSlotsWideAreaStatus(kv.Value.SiteID, kv.Value.Slot1WideArea, kv.Value.Slot2WideArea)));

            // The derived lists are copied rather than rebuilt, and since they were built from the
            // same Sites they stay consistent with the copied set.
            sitelistmanager.siteList1 = new List<string>(this.siteList1);
            sitelistmanager.siteList2 = new List<string>(this.siteList2);
            sitelistmanager.siteChannelList1 = new List<string>(this.siteChannelList1);
            sitelistmanager.siteChannelList2 = new List<string>(this.siteChannelList2);
            sitelistmanager.siteChannelSlotList1 = new List<string>(this.siteChannelSlotList1);
            sitelistmanager.siteChannelSlotList2 = new List<string>(this.siteChannelSlotList2);

            return sitelistmanager;
        }

        /// <summary>
        /// Returns true for a listed site even when neither of its slots is wide area.
        /// </summary>
        public bool ContainsSite(int site)
        {
            return this.Sites.ContainsKey(site);
        }

    }

    /// <summary>
    /// Mutable record of one site's wide-area flags. AddSite overwrites the two flags in place on
    /// the instance held in Sites.
    /// </summary>
    public class SiteSlotsWideAreaStatus
    {
        public int SiteID;
        public bool Slot1WideArea;
        public bool Slot2WideArea;

        public SiteSlotsWideAreaStatus(int siteId, bool slot1Wide, bool slot2Wide)
        {
            this.SiteID = siteId;
            this.Slot1WideArea = slot1Wide;
            this.Slot2WideArea = slot2Wide;
        }
    }
}
