/*
 * Provides a sorted, keyed collection that creates resources on demand and passes their
 * add-or-load and delete events to its own subscribers. Subclasses supply only Create. AutoAdd
 * wires the new resource's events, runs its AddOrLoad and stores it, and the indexer calls AutoAdd
 * for any missing key.
 */
using System;
using System.Collections.Generic;

namespace DorneFen.SystemResources
{
    /// <summary>
    /// The pattern of P25SiteList for the other resource lists: reading an id that is not held
    /// creates the resource, lets it AddOrLoad itself and keeps it; the lists pass the resources'
    /// events up to their owner.
    /// </summary>
    [Serializable()]
    public abstract class P25ResourceList<TKey, TResource> : SortedList<TKey, TResource> where TResource : P25BaseResource
    {
        [NonSerialized()]
        private EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> listOnAddOrLoadResource;
        [NonSerialized()]
        private EventHandler<P25BaseResourceDeleteEventArgs> listOnDeleteResource;

        public new TResource this[TKey index]
        {
            get
            {
                // Reading a missing key does not throw: the resource is created, loaded and stored
                // first.
                if (!ContainsKey(index)) AutoAdd(index);
                return base[index];
            }
            set
            {
                // On a missing key, the created resource is stored and loaded, then overwritten by
                // value.
                if (!ContainsKey(index)) AutoAdd(index);
                base[index] = value;
            }
        }

        public event EventHandler<P25BaseResourceAutoAddOrLoadEventArgs> OnAddOrLoadResource
        {
            add { listOnAddOrLoadResource += value; }
            remove { listOnAddOrLoadResource -= value; }
        }

        public event EventHandler<P25BaseResourceDeleteEventArgs> OnDeleteResource
        {
            add { listOnDeleteResource += value; }
            remove { listOnDeleteResource -= value; }
        }

        protected abstract TResource Create(TKey id);

        public void AutoAdd(TKey id)
        {
            TResource resource = Create(id);
            // Handlers are attached before AddOrLoad, so events raised while loading already reach
            // the list's subscribers.
            resource.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(resource_OnAddOrLoadResource);
            resource.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(resource_OnDeleteResource);
            resource.AddOrLoad();
            // SortedList.Add throws on a duplicate key, so callers check ContainsKey first, as the
            // indexer does.
            base.Add(id, resource);
        }

        public bool DeleteResource(TKey resourceId)
        {
            if (!ContainsKey(resourceId)) return false;
            // The entry stays in the list when the resource's Delete reports failure.
            if (!base[resourceId].Delete()) return false;
            this.Remove(resourceId);
            return true;
        }

        private void resource_OnAddOrLoadResource(object sender, P25BaseResourceAutoAddOrLoadEventArgs e)
        {
            // With no subscriber, the event is dropped.
            if (listOnAddOrLoadResource != null) listOnAddOrLoadResource(sender, e);
        }

        private void resource_OnDeleteResource(object sender, P25BaseResourceDeleteEventArgs e)
        {
            if (listOnDeleteResource != null) listOnDeleteResource(sender, e);
        }
    }
}
