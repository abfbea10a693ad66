/*
 * A list that raises Added and Removed with the item whenever an item goes in or out, so a
 * container (a Site's affiliations, a call's channels) can relay the change.
 */
using System;
using System.Collections.ObjectModel;

namespace DrasaRex.Collections
{
    [Serializable]
    public class EventList<T> : Collection<T>
    {
        [field: NonSerialized]
        public event ListEventHandler<T> Added;
        [field: NonSerialized]
        public event ListEventHandler<T> Removed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Added != null) Added(this, new ListEventArgs<T>(item));
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            if (Removed != null) Removed(this, new ListEventArgs<T>(old));
            if (Added != null) Added(this, new ListEventArgs<T>(item));
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            if (Removed != null) Removed(this, new ListEventArgs<T>(old));
        }

        protected override void ClearItems()
        {
            T[] old = new T[Count];
            CopyTo(old, 0);
            base.ClearItems();
            if (Removed != null) foreach (T item in old) Removed(this, new ListEventArgs<T>(item));
        }
    }
}
