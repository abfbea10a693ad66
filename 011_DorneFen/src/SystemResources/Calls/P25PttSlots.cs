/*
 * Holds every channel slot tied to one PTT and turns its transmit slots into report fields. It
 * also offers linear lookups that return the first matching slot in list order, or null or false
 * when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

namespace DorneFen.SystemResources.Calls
{
    //Note:  Track multiple because individual packets might need a slot value based off of its own channel identifer and CES#
    [Serializable]
    public class P25PttSlots : List<P25ChannelSlot>
    {
        public void GetFields(NameValueCollection fields)
        {
            // Set once the first Tx slot is written. It puts a comma before each later entry and
            // gates whether any fields are added at all.
            var didIt = false;
            var sbId = new StringBuilder();
            var sbFreq = new StringBuilder();
            var sb = new StringBuilder();
            foreach (var slot in this)
            {
                // Only transmit slots reach the lists; receive slots are skipped.
                if (slot.Direction == P25ChannelSlot.ChannelDirections.Tx)
                {
                    if (didIt)
                    {
                        sbId.Append(",");
                        sbFreq.Append(",");
                        sb.Append(",");
                    }
                    sbId.Append(string.Format("{0}", slot.ParentChannelIdentifier.ParentSite.Id.ToString()));
                    sbFreq.Append(string.Format("{0}-{1}", slot.ParentChannelIdentifier.ParentSite.Id.ToString(), slot.Frequency.ToString()));
                    // For Tx slots at site 3 (frequency 851, slot 2) and site 5 (frequency 852,
                    // slot 1), the lists become "3,5", "3-851,5-852" and "3-851-2,5-852-1".
                    sb.Append(string.Format("{0}-{1}-{2}", slot.ParentChannelIdentifier.ParentSite.Id.ToString(), slot.Frequency.ToString(), slot.SlotNumber.ToString()));
                    didIt = true;
                }
            }
            // With no Tx slot, none of the three keys is added, rather than added empty.
            if (didIt)
            {
                fields.Add("Site ID List", sbId.ToString());
                fields.Add("Site Frequency List", sbFreq.ToString());
                fields.Add("Site Frequency Slot List", sb.ToString());
            }
        }

        // Potentially error prone
        internal P25ChannelSlot GetSourceSiteFrequency(P25Site SourceSite)
        {
            foreach (var slot in this)
            {
                // Compares the site with Equals and returns only the first Tx slot from that site,
                // even if the site has several.
                if ((slot.Direction == P25ChannelSlot.ChannelDirections.Tx) && (slot.ParentChannelIdentifier.ParentSite.Equals(SourceSite)))
                {
                    return slot;
                }
            }
            return null;
        }

        internal bool ContainsSlotFromSiteBySiteId(int siteId)
        {
            foreach (var slot in this)
            {
                // Matches by site Id in any direction, unlike the Tx-only checks above.
                if (slot.ParentChannelIdentifier.ParentSite.Id == siteId)
                    return true;
            }
            return false;
        }

        internal bool ContainsSlot(P25ChannelSlot s)
        {
            // Matches on site Uniq, identifier Id and slot Number rather than by reference, and
            // ignores direction, so an equal slot from another object counts.
            var slot = GetChannelSlotBySiteUniqIdentifierAndNumber(s.ParentChannelIdentifier.ParentSite.Uniq, s.ParentChannelIdentifier.Id, s.Number);
            return slot != null;
        }

        internal P25ChannelSlot GetChannelSlotBySiteUniqIdentifierAndNumber(int siteUniq, int identifier, int number)
        {
            foreach (var slot in this)
            {
                if ((slot.ParentChannelIdentifier.ParentSite.Uniq == siteUniq) &&
                    (slot.Number == number) &&
                    (slot.ParentChannelIdentifier.Id == identifier))
                {
                    return slot;
                }
            }
            return null;
        }
    }
}
