/*
 * Keeps string values by key, each expiring a fixed lifespan after it was added. Expired entries
 * are dropped lazily: Has and GetValue remove only the key asked about, and Add clears every
 * expired entry before inserting. Adding an existing key replaces its value and restarts its
 * lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace SylaRen
{
    public class TimestampedStatusCollection
    {
        SortedList<String, TimestampedStatusItem> items = new SortedList<String, TimestampedStatusItem>();
        TimeSpan lifespan;

        public TimestampedStatusCollection(TimeSpan lifespan)
        {
            this.lifespan = lifespan;
        }

        public Boolean Has(String key)
        {
            this.PruneOne(key);
            return (this.items.Keys.Contains(key));
        }

        public String GetValue(String key)
        {
            if (this.Has(key))
            {
                return this.items[key].Value;
            }
            else
            {
                return string.Empty;
            }
        }

        public void Add(String key, String value)
        {
            this.Prune();
            if (this.items.ContainsKey(key)) { this.items.Remove(key); }
            TimestampedStatusItem item = new TimestampedStatusItem(key, value, this.lifespan);
            this.items.Add(key, item);
        }

        private void PruneOne(String key)
        {
            if (this.items.Keys.Contains(key))
            {
                if (this.items[key].Expired) { this.items.Remove(key); }
            }
        }

        private void Prune()
        {
            // Expired keys are gathered first and removed afterwards, because removing from the
            // SortedList while its values are being enumerated would break the enumeration.
            IEnumerable<TimestampedStatusItem> expired = this.items.Values.Where(n => n.Expired);
            ArrayList erase = new ArrayList();
            foreach (TimestampedStatusItem item in expired)
            {
                erase.Add(item.Key);
            }
            foreach (String key in erase)
            {
                this.items.Remove(key);
            }
        }
    }
}
