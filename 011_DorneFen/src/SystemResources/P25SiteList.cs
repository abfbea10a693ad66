/*
 * Keeps sites keyed by site id, creating any missing site on first access through the indexer. It
 * relays each site's add-or-load and delete events to the list's own subscribers. Sites are added
 * through AutoAdd, which wires the relays before calling AddOrLoad. A site is removed only after
 * its Delete succeeds.
 */
using System;
using System.Collections.Generic;

namespace DorneFen.SystemResources
{
    [Serializable()]
    public class P25SiteList : SortedList<int, P25Site>
    {
        [NonSerialized()]
        private EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> siteOnAddOrLoadResource;
        [NonSerialized()]
        private EventHandler<P25BaseResourceDeleteEventArgs> siteOnDeleteResource;

        public P25Rfss ParentRfss;

        /// <summary>
        /// Hides the base indexer. Reading id 0 returns null without adding anything, but reading
        /// any other missing id creates the site first. Setting any missing id, including 0, also
        /// creates the site first.
        /// </summary>
        public P25Site this[int index]
        {
            get
            {
                if (index == 0) return null;
                if (!ContainsKey(index)) AutoAdd(index);
                return base[index];
            }
            set
            {
                if (!ContainsKey(index)) AutoAdd(index);
                base[index] = value;
            }
        }

        public event EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> OnAddOrLoadResource
        {
            add { siteOnAddOrLoadResource += value; }
            remove { siteOnAddOrLoadResource -= value; }
        }

        public event EventHandler<P25BaseResourceDeleteEventArgs> OnDeleteResource
        {
            add { siteOnDeleteResource += value; }
            remove { siteOnDeleteResource -= value; }
        }

        public P25SiteList(P25Rfss parentRfss)
        {
            ParentRfss = parentRfss;
            Load();
        }

        private void Load()
        {
        }

        public void AutoAdd(int siteId)
        {
            P25Site site = new P25Site(ParentRfss, 0, siteId);
            // The handlers are attached before AddOrLoad so that events raised during that call
            // are relayed.
            site.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(site_OnAddOrLoadResource);
            site.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(site_OnDeleteResource);
            site.AddOrLoad();
            // SortedList.Add throws ArgumentException if the id is already present.
            base.Add(siteId, site);
        }

        public bool DeleteResource(int resourceId)
        {
            if (!ContainsKey(resourceId)) return false;
            // ContainsKey was checked first, so this indexer read does not auto-add. A failed
            // Delete leaves the site in the list.
            if (!this[resourceId].Delete()) return false;
            this.Remove(resourceId);
            return true;
        }

        private void site_OnAddOrLoadResource(object sender, P25BaseResourceAutoAddOrLoadEventArgs e)
        {
            siteOnAddOrLoadResource(sender, e);
        }

        private void site_OnDeleteResource(object sender, P25BaseResourceDeleteEventArgs e)
        {
            siteOnDeleteResource(sender, e);
        }
    }
}
