/*
 * Models the hierarchy under a wide-area network: an LACN holds units, talk groups and RFSSs, each
 * RFSS holds sites, and each site holds channels. Units join groups, RFSSs and sites through
 * Affiliate and Deaffiliate, which ignore duplicates. A site derives its group set from its units'
 * groups and writes unit, group and busy-queue counts into timed lists. Collection add and remove
 * events are relayed with the owning object as sender. ResourceUseRecord ties a call to a resource
 * and its times, and LACN saves and restores its three child lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using DrasaRex.Message;
using DrasaRex.Collections;
using DrasaRex.Timer;
using DrasaRex.Model.Generic;

namespace DrasaRex.Model
{
    /// <summary>
    /// Tracks two sets keyed by Id: units in fIds, whose adds and removes are relayed as
    /// IdAffiliated and IdDeaffiliated, and groups in fGroupIds, which raise no events.
    /// </summary>
    [Serializable]
    public class GroupID : ID
    {
        DrasaRex.Collections.EventDictionary<int,IID> fIds = new DrasaRex.Collections.EventDictionary<int,IID>();
        Dictionary<int,GroupID> fGroupIds = new Dictionary<int,GroupID>();

        public GroupID(LACN parent, int id, string alias) : base(parent,id,alias)
        {
            Init();
        }

        public GroupID(LACN parent, int id) : base(parent,id,"")
        {
            Init();
        }

        /// <summary>
        /// Hooks the dictionary's events to the relay handlers, so affiliation changes reach
        /// IdAffiliated and IdDeaffiliated subscribers.
        /// </summary>
        private void Init()
        {
            fIds.Added += new ListEventHandler<IID>(fIds_Added);
            fIds.Removed += new ListEventHandler<IID>(fIds_Removed);
        }

        public event ListEventHandler<IID> IdAffiliated;
        public event ListEventHandler<IID> IdDeaffiliated;

        void fIds_Removed(object sender, ListEventArgs<IID> e)
        {
            if (IdDeaffiliated != null) IdDeaffiliated(this, e);
        }

         void fIds_Added(object sender, ListEventArgs<IID> e)
        {
            if (IdAffiliated != null) IdAffiliated(this, e);
        }
        byte fType;

        public GroupID()
        {
            Init();
        }

        public LACN LACN
        {
            get { return (LACN)Parent; }
        }

        public GroupID(System.ComponentModel.IContainer container)
        {

        }
        /// <summary>
        /// Removes by Id, so any unit carrying the same Id clears the entry; an absent Id is
        /// ignored. The lock is taken on the dictionary itself.
        /// </summary>
        public void Deaffiliate(IID id)
        {
            lock (fIds)
            {
                if (fIds.ContainsKey(id.Id))
                {
                    fIds.Remove(id.Id);
                }
            }
        }
        /// <summary>
        /// Keeps the first unit registered under an Id; a later unit with the same Id is ignored
        /// and raises no event.
        /// </summary>
        public void Affiliate(IID id)
        {
            lock (fIds)
            {
                if (!fIds.ContainsKey(id.Id))
                {
                    fIds[id.Id] = id;
                }
            }
        }
        public void Deaffiliate(GroupID id)
        {
            lock (fGroupIds)
            {
                if (fGroupIds.ContainsKey(id.Id))
                {
                    fGroupIds.Remove(id.Id);
                }
            }
        }
        /// <summary>
        /// Same rule as for units, keyed by group Id, but no event is raised.
        /// </summary>
        public void Affiliate(GroupID id)
        {
            lock (fGroupIds)
            {
                if (!fGroupIds.ContainsKey(id.Id))
                {
                    fGroupIds[id.Id] = id;
                }
            }
        }
        public override string ToString()
        {
            return "Group:"+base.ToString();
        }

        public byte Type
        {
            get
            {
                return fType;
            }
            set
            {
                fType = value;
            }
        }
    }

    [Serializable]
    public class LACN : Equipment, ISerializable
    {
        EquipmentList<LACN,IID> fIIDs;
        EquipmentList<LACN, GroupID> fGroups;
        EquipmentList<LACN, RFSS> fRFSSs;
        IID fUnknownIID;

        /// <summary>
        /// Rebuilds the children under the cached node on every call. Clearing first stops repeat
        /// calls from adding a second set of folders. Units in IIDs that are neither RadioIID nor
        /// ConsoleIID appear in no folder.
        /// </summary>
        public override TreeNode TreeNodes()
        {
            TreeNode tn = base.TreeNodes();
            tn.Nodes.Clear();

            TreeNode temp = new TreeNode("Radios");
            tn.Nodes.Add(temp);

            foreach (IID rid in fIIDs.Values)
                if (rid is RadioIID)
                    temp.Nodes.Add(rid.TreeNodes());

            temp = new TreeNode("Groups");
            tn.Nodes.Add(temp);

            foreach (GroupID gid in fGroups.Values)
                temp.Nodes.Add(gid.TreeNodes());

            temp = new TreeNode("Consoles");
            tn.Nodes.Add(temp);

            foreach (IID cid in fIIDs.Values)
                if (cid is ConsoleIID)
                    temp.Nodes.Add(cid.TreeNodes());

            temp = new TreeNode("RFSSs");
            tn.Nodes.Add(temp);

            foreach (RFSS rfss in fRFSSs.Values)
                temp.Nodes.Add(rfss.TreeNodes());

            return tn;
        }

        public EquipmentList<LACN, RFSS> RFSSs
        {
            get
            {
                return fRFSSs;
            }
        }

        public EquipmentList<LACN, IID> IIDs
        {
            get
            {
                return fIIDs;
            }
        }

        public EquipmentList<LACN, GroupID> Groups
        {
            get
            {
                return fGroups;
            }
        }

        /// <summary>
        /// Every list gets this LACN as its Parent, and a unit with Id -1 named "No ID" is created
        /// alongside them.
        /// </summary>
        private void Init()
        {
            fIIDs = new EquipmentList<LACN, IID>();
            fIIDs.Parent = this;
            fGroups = new EquipmentList<LACN, GroupID>();
            fGroups.Parent = this;
            fRFSSs = new EquipmentList<LACN, RFSS>();
            fRFSSs.Parent = this;
            fUnknownIID = new IID(this, -1, "No ID");
        }

        /// <summary>
        /// Id 3 gives the name "System 3". With a parent, the WACN's ChangeLACNId receives every
        /// later Id change before it is applied and can cancel it through the event args.
        /// </summary>
        public LACN(WACN parent, int id) 
            : base(parent,id)
        {
            Init();
            Name = "System " + id.ToString();
            if(parent!=null) IdChange += new IdChangeEventHander(parent.ChangeLACNId);
        }

        /// <summary>
        /// The old handler is removed before base.SetParent replaces Parent, because the WACN
        /// property reads Parent. Delegates built from the same target and method compare equal, so
        /// -= finds the earlier subscription. LACNs made by the parameterless or deserialization
        /// constructor get their hook only here.
        /// </summary>
        internal void SetParent(WACN p)
        {
            if (WACN != null)
                IdChange -= new IdChangeEventHander(WACN.ChangeLACNId);
            IdChange += new IdChangeEventHander(p.ChangeLACNId);
         
            base.SetParent(p);
        }

        public WACN WACN
        {
            get
            {
                return (WACN)Parent;
            }
        }

        public LACN()
        {
            Init();
        }

        /// <summary>
        /// Assigning the current value raises no IdChange, so the WACN handler only sees real
        /// changes. A write through an Equipment reference skips this check.
        /// </summary>
        new public int Id
        {
            get
            {
                return base.Id;
            }
            set
            {
                if (value != base.Id) base.Id = value;
            }
        }

        /// <summary>
        /// The first lists only supply the types passed to GetValue and are then replaced by the
        /// saved ones. Each restored list then gets this new LACN as Parent.
        /// </summary>
        protected LACN(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            fIIDs = new EquipmentList<LACN, IID>();
            fGroups = new EquipmentList<LACN, GroupID>();
            fRFSSs = new EquipmentList<LACN, RFSS>();
            fUnknownIID = new IID(this, -1, "No ID");
            fIIDs = info.GetValue("IIDs", fIIDs.GetType()) as EquipmentList<LACN, IID>;
            fGroups = info.GetValue("Groups", fGroups.GetType()) as EquipmentList<LACN, GroupID>;
            fRFSSs = info.GetValue("RFSSs", fRFSSs.GetType()) as EquipmentList<LACN, RFSS>;
            fIIDs.Parent = this;
            fGroups.Parent = this;
            fRFSSs.Parent = this;
        }

        /// <summary>
        /// Keys written here must match the ones the deserialization constructor reads, or loading
        /// fails.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("IIDs", fIIDs, fIIDs.GetType());
            info.AddValue("Groups", fGroups, fGroups.GetType());
            info.AddValue("RFSSs", fRFSSs, fRFSSs.GetType());
        }
    }

    [Serializable]
    public class RadioIID : IID
    {
        public RadioIID(LACN parent, int id)
            : base(parent, id)
        {
        }

        public RadioIID()
        {

        }

        public override string ToString()
        {
            return "Radio:"+base.ToString();
        }
    }

    /// <summary>
    /// Records one use of a resource by a call. The constructor sets only Call, Resource and Start;
    /// IId, GId, End, Release and Tag are left to the caller.
    /// </summary>
    public class ResourceUseRecord<T>
    {
        public Call Call;
        public IID IId;
        public GroupID GId;
        public T Resource;
        public DateTime Start, End, Release;

        public object Tag;

        public ResourceUseRecord(Call c, T s, DateTime dt)
        {
            this.Call = c;
            this.Resource = s;
            this.Start = dt;
        }

        /// <summary>
        /// Copies field by field, so the call, unit, group and Tag objects are shared, not cloned.
        /// </summary>
        public ResourceUseRecord(ResourceUseRecord<T> rur)
        {
            this.Call = rur.Call;
            this.IId = rur.IId;
            this.GId = rur.GId;
            this.Resource = rur.Resource;
            this.Start = rur.Start;
            this.End = rur.End;
            this.Release = rur.Release;
            this.Tag = rur.Tag;
        }

        /// <summary>
        /// An unset DateTime has year 1 and prints as "None", and a null resource prints T's name.
        /// A record for a null Site with nothing else set reads "Resource Use Site=NULL IID=NULL
        /// Group=NULL Start=None End=None". Release is not printed.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Resource Use ");
            sb.Append(Resource == null ? typeof(T).Name : Resource.GetType().Name);
            sb.Append("=");
            if (Resource == null)
                sb.Append("NULL");
            else
                sb.Append(Resource.ToString());
            sb.Append(" IID=");
            if (IId == null)
                sb.Append("NULL");
            else
                sb.Append(IId.ToString());
            sb.Append(" Group=");
            if (GId == null)
                sb.Append("NULL");
            else
                sb.Append(GId.ToString());
            sb.Append(" Start=");
            if (Start.Year == 1)
                sb.Append("None");
            else
                sb.Append(Start.ToString());
            sb.Append(" End=");
            if (End.Year == 1)
                sb.Append("None");
            else
                sb.Append(End.ToString());
            return sb.ToString();
        }
    }

    /// <summary>
    /// Holds sites and a set of units keyed by Id, plus a call list, a mutex, a wait handle and a
    /// time that are marked not to be saved.
    /// </summary>
    [Serializable]
    public class RFSS : Equipment 
    {
        EquipmentList<RFSS,Site> fSites;
        Dictionary<int, IID> fIds = new Dictionary<int, IID>();
        [NonSerialized]
        System.Threading.Mutex fUpdateLock;
        [NonSerialized]
        System.Threading.EventWaitHandle fWaitEvent;
        [NonSerialized]
        DateTime fTime;
        CallList fCallList;

        public DateTime Time { get { return fTime; } set { fTime = value; } }

        public System.Threading.EventWaitHandle WaitEvent
        {
            get
            {
                return fWaitEvent;
            }
            set
            {
                fWaitEvent = value;
            }
        }

        /// <summary>
        /// The mutex is created unowned in Init; callers acquire and release it themselves, and
        /// this class never waits on it.
        /// </summary>
        public System.Threading.Mutex UpdateLock
        {
            get
            {
                return fUpdateLock;
            }
        }

        /// <summary>
        /// Holds the site list's lock while adding site nodes; other code must lock the same list
        /// for this to keep out concurrent changes.
        /// </summary>
        public override TreeNode TreeNodes()
        {
            TreeNode tn = base.TreeNodes();
            tn.Nodes.Clear();

            lock (fSites)
            {
                foreach (Site s in fSites.Values)
                    tn.Nodes.Add(s.TreeNodes());
            }

            return tn;
        }

        public EquipmentList<RFSS, Site> Sites
        {
            get
            {
                return fSites;
            }
        }

        public LACN lacn
        {
            get
            {
                return (LACN)Parent;
            }
        }

        public CallList CallList
        {
            get
            {
                return fCallList;
            }
        }

        /// <summary>
        /// Id is already set by the base constructor, so RFSS(parent, 2) is named "RFSS 2" and the
        /// parameterless constructor gives "RFSS 0".
        /// </summary>
        private void Init()
        {
            fSites = new EquipmentList<RFSS, Site>();
            fSites.Parent = this;
            fCallList = new CallList(this);
            Name = "RFSS " + Id.ToString();
            fUpdateLock = new System.Threading.Mutex(false);
        }

        public RFSS(LACN parent, int id)
            : base(parent, id)
        {
            Init();
        }

        public RFSS()
        {
            Init();
        }
        /// <summary>
        /// Removes by Id; an Id that isn't present is ignored.
        /// </summary>
        public void Deaffiliate(IID id)
        {
            lock (fIds)
            {
                if (fIds.ContainsKey(id.Id))
                {
                    fIds.Remove(id.Id);
                }
            }
        }
        /// <summary>
        /// The first unit under an Id is kept and later ones with the same Id are skipped.
        /// </summary>
        public void Affiliate(IID id)
        {
            lock (fIds)
            {
                if (!fIds.ContainsKey(id.Id))
                {
                    fIds[id.Id] = id;
                }
            }
        }
    }

    [Serializable]
    public class Site : Equipment
    {
        /// <summary>
        /// Assignments to Value record the current unit count, the current group count, the live
        /// busy-queue length, and a running total of busy-queue entries.
        /// </summary>
        public TimedIntList AffiliatedIIDTimedList = new TimedIntList();
        public TimedIntList AffiliatedGroupsTimedList = new TimedIntList();
        public TimedIntList BusyQueueCountTimedList = new TimedIntList();
        public TimedIntList BusyCountTimedList = new TimedIntList();

        /// <summary>
        /// Field initializers run before this body, so the lists InitEvents hooks already exist
        /// even though they are declared further down.
        /// </summary>
        public Site(RFSS parent, int id)
            : base(parent,id)
        {
            InitEvents();
            Name = "Site " + id.ToString();
        }

        public Site()
        {
            InitEvents();
        }

        private void InitEvents()
        {
            fChannels.Parent = this;
            fAffiliatedIIds.Added += new ListEventHandler<IID>(fAffiliatedIIds_Added);
            fAffiliatedIIds.Removed += new ListEventHandler<IID>(fAffiliatedIIds_Removed);
            fAffiliatedGroups.Added += new ListEventHandler<GroupID>(fAffiliatedGroups_Added);
            fAffiliatedGroups.Removed += new ListEventHandler<GroupID>(fAffiliatedGroups_Removed);
            fBusyQueue.Added += new ListEventHandler<ResourceUseRecord<Site>>(BusyQueue_Added);
            fBusyQueue.Removed += new ListEventHandler<ResourceUseRecord<Site>>(BusyQueue_Removed);
        }

        public event AffiliationEventHandler<Site, IID> AffiliatedIId_Added;
        public event AffiliationEventHandler<Site, IID> AffiliatedIId_Removed;
        public event AffiliationEventHandler<Site, GroupID> AffiliatedGroup_Added;
        public event AffiliationEventHandler<Site, GroupID> AffiliatedGroup_Removed;

        void fAffiliatedGroups_Removed(object sender, ListEventArgs<GroupID> e)
        {
            if (AffiliatedGroup_Removed != null) AffiliatedGroup_Removed(this, new AffiliationEventArgs<Site, GroupID>(this, e.Object));
        }

        void fAffiliatedGroups_Added(object sender, ListEventArgs<GroupID> e)
        {
            if (AffiliatedGroup_Added != null) AffiliatedGroup_Added(this, new AffiliationEventArgs<Site, GroupID>(this, e.Object));
        }

        void fAffiliatedIIds_Removed(object sender, ListEventArgs<IID> e)
        {
            if (AffiliatedIId_Removed != null) AffiliatedIId_Removed(this, new AffiliationEventArgs<Site, IID>(this, e.Object));
        }

        void fAffiliatedIIds_Added(object sender, ListEventArgs<IID> e)
        {
            if (AffiliatedIId_Added != null) AffiliatedIId_Added(this, new AffiliationEventArgs<Site, IID>(this, e.Object));
        }
        DrasaRex.Collections.EventList<IID> fAffiliatedIIds = new EventList<IID>();
        DrasaRex.Collections.EventList<GroupID> fAffiliatedGroups = new EventList<GroupID>();
        DrasaRex.Collections.EventList<ResourceUseRecord<Site>> fBusyQueue = new EventList<ResourceUseRecord<Site>>();
        EquipmentList<Site, Channel> fChannels = new EquipmentList<Site, Channel>();
        int fControlChannelId;
        /// <summary>
        /// 0 means no control channel. Going from 0 to 5 flags channel 5; from 5 to 7 unflags 5 and
        /// flags 7; from 7 to 0 unflags 7. Setting the same value does nothing.
        /// </summary>
        public int ControlChannelId 
        {
            get
            {
                return fControlChannelId;
            }
            set
            {
                if (fControlChannelId == value) return;
                if (fControlChannelId != 0)
                    Channels[fControlChannelId].Control = false;

                fControlChannelId = value;

                if(fControlChannelId!=0)
                    Channels[fControlChannelId].Control = true;
            }
        }

        void BusyQueue_Removed(object sender, ListEventArgs<ResourceUseRecord<Site>> e)
        {
            BusyQueueCountTimedList.Value = BusyQueue.Count;
        }

        /// <summary>
        /// BusyCount only ever rises, once per add, while BusyQueueCount follows the live length.
        /// Two adds and one remove raise BusyCount by 2 and leave BusyQueueCount at 1.
        /// </summary>
        void BusyQueue_Added(object sender, ListEventArgs<ResourceUseRecord<Site>> e)
        {
            BusyCountTimedList.Value += 1;
            BusyQueueCountTimedList.Value = BusyQueue.Count;
        }

        public DrasaRex.Collections.EventList<ResourceUseRecord<Site>> BusyQueue
        {
            get
            {
                return fBusyQueue;
            }
        }

        public DrasaRex.Collections.EventList<IID> AffiliatedIIds
        {
            get
            {
                return fAffiliatedIIds;
            }
        }

        /// <summary>
        /// Counts and groups are recomputed only when Remove reports the unit was there.
        /// CalculateGroups runs inside this lock, so locks are taken units first, then groups.
        /// </summary>
        public void Deaffiliate(IID id)
        {
            lock (fAffiliatedIIds)
            {
                if (fAffiliatedIIds.Remove(id))
                {
                    AffiliatedIIDTimedList.Value = fAffiliatedIIds.Count;
                    CalculateGroups();
                }
            }
        }

        /// <summary>
        /// A unit already present is skipped, so no event fires and the counts are untouched.
        /// </summary>
        public void Affiliate(IID id)
        {
            lock (fAffiliatedIIds)
            {
                if (!fAffiliatedIIds.Contains(id))
                {
                    fAffiliatedIIds.Add(id);
                    AffiliatedIIDTimedList.Value = fAffiliatedIIds.Count;
                    CalculateGroups();
                }
            }
        }

        public DrasaRex.Collections.EventList<GroupID> AffiliatedGroups
        {
            get
            {
                return fAffiliatedGroups;
            }
        }

        /// <summary>
        /// Every current group starts as a removal candidate. Each affiliated unit's Group is kept,
        /// and added if missing, and the leftovers are removed. With unit A in G1 and B in G2,
        /// deaffiliating B leaves G2 unclaimed, so it is removed and AffiliatedGroup_Removed fires.
        /// Units with no Group claim nothing. The unit list is enumerated while the caller holds
        /// its lock.
        /// </summary>
        private void CalculateGroups()
        {
            List<GroupID> remove;
            lock (fAffiliatedGroups)
            {
                remove = new List<GroupID>(fAffiliatedGroups);
                foreach (IID id in fAffiliatedIIds)
                {
                    if (id.Group != null)
                    {
                        remove.Remove(id.Group);
                        if (!fAffiliatedGroups.Contains(id.Group)) fAffiliatedGroups.Add(id.Group);
                    }
                }

                foreach (GroupID gid in remove) fAffiliatedGroups.Remove(gid);
            }
            AffiliatedGroupsTimedList.Value = fAffiliatedGroups.Count;
        }

        public EquipmentList<Site,Channel> Channels
        {
            get 
            {
                return fChannels;
            }
        }

        /// <summary>
        /// Prints only the id, e.g. "Site:(3)", without the parent path that Equipment.ToString
        /// builds.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Site:(");
            sb.Append(Id.ToString());
            sb.Append(")");
            return sb.ToString();
        }

        public RFSS rfss
        {
            get
            {
                return (RFSS)Parent;
            }
        }
    }

    /// <summary>
    /// Names the container a member joined or left, such as a Site, and the member, such as an IID
    /// or GroupID.
    /// </summary>
    public class AffiliationEventArgs<CONTAINER, ID> : EventArgs
    {
        private CONTAINER fContainer;
        private ID fId;

        public AffiliationEventArgs(CONTAINER container, ID id)
        {
            fContainer = container;
            fId = id;
        }

        public CONTAINER Container
        {
            get
            {
                return fContainer;
            }
        }

        public ID Id
        {
            get
            {
                return fId;
            }
        }
    }
}
