/*
 * A dictionary that raises Added and Removed with the value whenever an entry goes in or out
 * (a replaced value counts as removed, then added).
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DrasaRex.Collections
{
    [Serializable]
    public class EventDictionary<K, V> : Dictionary<K, V>
    {
        /// <summary>
        /// The backing delegate fields are not serialized, so a deserialized dictionary starts with
        /// no handlers.
        /// </summary>
        [field: NonSerialized]
        public event ListEventHandler<V> Added;
        [field: NonSerialized]
        public event ListEventHandler<V> Removed;

        public EventDictionary()
        {
        }

        protected EventDictionary(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// These members hide the Dictionary ones rather than override them, so calls made through
        /// a Dictionary or IDictionary reference raise no events.
        /// </summary>
        public new V this[K key]
        {
            get { return base[key]; }
            set
            {
                V old;
                // The old value is fetched before the write so that it can be reported. Both
                // events fire after the store, Removed first.
                bool replaced = TryGetValue(key, out old);
                base[key] = value;
                if (replaced && Removed != null) Removed(this, new ListEventArgs<V>(old));
                if (Added != null) Added(this, new ListEventArgs<V>(value));
            }
        }

        public new void Add(K key, V value)
        {
            // A duplicate key throws here, before Added fires.
            base.Add(key, value);
            if (Added != null) Added(this, new ListEventArgs<V>(value));
        }

        public new bool Remove(K key)
        {
            V old;
            // A missing key returns false and raises nothing.
            if (!TryGetValue(key, out old)) return false;
            base.Remove(key);
            if (Removed != null) Removed(this, new ListEventArgs<V>(old));
            return true;
        }
    }
}
