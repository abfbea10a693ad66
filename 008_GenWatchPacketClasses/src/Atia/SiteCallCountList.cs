/*
 * Wraps a private list of per-site call counts behind an indexer, Count, and add, remove and clear
 * methods instead of exposing the list itself. It prints the entries as site-count pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GenWatchPacketClasses.Atia
{
    //Site call count list
    public class SiteCallCountList
    {
        public SiteCallCount this[int index]
        {
            get { return Sites[index]; }
            set { Sites[index] = value; }
        }

        public int Count { get { return Sites.Count; } }

        List<SiteCallCount> Sites = new List<SiteCallCount> { };

        public SiteCallCountList() : base() { }

        public void Clear() { Sites.Clear(); }
        public void Add(SiteCallCount site) { Sites.Add(site); }
        public void RemoveAt(int index) { Sites.RemoveAt(index); }

        /// <summary>
        /// Each entry prints as the site id, a dash and the count, joined by commas: sites 3 and 7
        /// with 12 and 0 calls give "3-12,7-0". An empty list gives an empty string.
        /// </summary>
        public override String ToString()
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

                sb.Append(Sites[i].Site.Id + "-" + Sites[i].CallCount);
            }

            return sb.ToString();
        }
    }
}
