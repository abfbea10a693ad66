/*
 * Represents one system under a parent WACN and owns its RFSS, group, subscriber and PTT
 * collections. The constructor builds each collection and subscribes to it. Add-or-load and delete
 * events from the three resource lists feed the inherited AddOrLoadResource and DeleteResource.
 * PTT state changes are re-raised through OnPttStateChanged with their original sender.
 */
using System;
using DorneFen.SystemResources.Calls;

namespace DorneFen.SystemResources
{
    [Serializable()]
    public class P25System : P25BaseResource
    {
        [NonSerialized()]
        private EventHandler<PttStateChangedEventArgs> systemOnPttStateChanged;

        public P25Wacn ParentWacn;
        public Int16 SystemId;
        /// <summary>
        /// These collections are excluded from serialization and are created only in the
        /// constructor.
        /// </summary>
        [NonSerialized()]
        public P25RfssList Rfsss;
        [NonSerialized()]
        public P25GroupList Groups;
        [NonSerialized()]
        public P25SubscriberList Subscribers;
        [NonSerialized()]
        public P25Ptts Ptts;

        public string SystemIdHex
        {
            // Gives uppercase hex with no padding; for example SystemId 929 gives "3A1". A
            // negative value renders as its 16-bit two's complement, so -1 gives "FFFF".
            get { return SystemId.ToString("X"); }
        }

        public event EventHandler<PttStateChangedEventArgs> OnPttStateChanged
        {
            add { systemOnPttStateChanged += value; }
            remove { systemOnPttStateChanged -= value; }
        }

        public P25System(P25Wacn parentWacn, int uniq, Int16 systemId)
        {
            ParentWacn = parentWacn;
            Uniq = uniq;
            SystemId = systemId;

            Rfsss = new P25RfssList(this);
            Rfsss.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(resource_OnAddOrLoadResource);
            Rfsss.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(resource_OnDeleteResource);

            Groups = new P25GroupList(this);
            Groups.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(resource_OnAddOrLoadResource);
            Groups.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(resource_OnDeleteResource);

            Subscribers = new P25SubscriberList(this);
            Subscribers.OnAddOrLoadResource += new EventHandler<P25BaseResourceAutoAddOrLoadEventArgs>(resource_OnAddOrLoadResource);
            Subscribers.OnDeleteResource += new EventHandler<P25BaseResourceDeleteEventArgs>(resource_OnDeleteResource);

            Ptts = new P25Ptts(this);
            Ptts.OnPttStateChanged += new EventHandler<PttStateChangedEventArgs>(Ptts_OnPttStateChanged);
        }

        private void Ptts_OnPttStateChanged(object sender, PttStateChangedEventArgs e)
        {
            // The original sender is passed through, not this system.
            systemOnPttStateChanged(sender, e);
        }

        void resource_OnAddOrLoadResource(object sender, P25BaseResourceAutoAddOrLoadEventArgs e)
        {
            // Only the resource from the event args is used, and the sender is ignored.
            AddOrLoadResource(e.Resource);
        }

        void resource_OnDeleteResource(object sender, P25BaseResourceDeleteEventArgs e)
        {
            DeleteResource(e);
        }

        /// <summary>
        /// Registers the system itself through the inherited AddOrLoadResource and always returns
        /// 0.
        /// </summary>
        public override int AddOrLoad()
        {
            AddOrLoadResource(this);
            return 0;
        }
    }
}
