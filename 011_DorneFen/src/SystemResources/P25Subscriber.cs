/*
 * Represents radios and talkgroups as id-keyed resources of a system, with one list type for each.
 * Both share P25IdResource, which holds the parent system, uniq and id. Each list's Create builds
 * a new entry with uniq 0 under its own system, and P25Group adds an announcement flag and a
 * multi-group uniq.
 */
using System;

namespace DorneFen.SystemResources
{
    /// <summary>
    /// A radio or a talkgroup of a system, known by its id.
    /// </summary>
    [Serializable()]
    public abstract class P25IdResource : P25BaseResource
    {
        public P25System ParentSystem;
        public int Id;

        protected P25IdResource(P25System parentSystem, int uniq, int id)
        {
            ParentSystem = parentSystem;
            Uniq = uniq;
            Id = id;
        }

        /// <summary>
        /// The id as shown for a call at the given site.
        /// </summary>
        public string GetId(P25Site site)
        {
            // The site is not used; the id is given in decimal, so 1234567 becomes "1234567".
            return Id.ToString();
        }
    }

    [Serializable()]
    public class P25Subscriber : P25IdResource
    {
        public P25Subscriber(P25System parentSystem, int uniq, int id) : base(parentSystem, uniq, id)
        {
        }
    }

    [Serializable()]
    public class P25SubscriberList : P25ResourceList<int, P25Subscriber>
    {
        public P25System ParentSystem;

        public P25SubscriberList(P25System parentSystem)
        {
            ParentSystem = parentSystem;
        }

        protected override P25Subscriber Create(int id)
        {
            return new P25Subscriber(ParentSystem, 0, id);
        }
    }

    [Serializable()]
    public class P25Group : P25IdResource
    {
        public bool IsAnnouncementGroup;
        public int MultiGroupUniq;

        public P25Group(P25System parentSystem, int uniq, int id) : base(parentSystem, uniq, id)
        {
        }
    }

    [Serializable()]
    public class P25GroupList : P25ResourceList<int, P25Group>
    {
        public P25System ParentSystem;

        public P25GroupList(P25System parentSystem)
        {
            ParentSystem = parentSystem;
        }

        protected override P25Group Create(int id)
        {
            // As with radios, new groups start with uniq 0 and their flag and multi-group uniq at
            // their defaults, false and 0.
            return new P25Group(ParentSystem, 0, id);
        }
    }
}
