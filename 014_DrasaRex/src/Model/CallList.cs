/*
 * Models the records of a communications network: calls, channels, ids and keyed collections of
 * such equipment. A Call gathers time-stamped resource records as it runs: busy sites, channels
 * and push-to-talk intervals. Its busy-site records are also added to each site's BusyQueue, so
 * they must be removed from both places. EquipmentList is an integer-keyed dictionary that creates
 * a missing item when it is read, gives items their parent, and moves an item to a new key when
 * the item reports an id change. CallList aborts and drops calls that go stale, and IID keeps its
 * site, RFSS and group affiliations in step when its links change.
 */
using System;
using System.Configuration.Install;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.ServiceProcess;
using DrasaRex.Collections;



namespace DrasaRex.Model
{
/// <summary>
/// A single call: keeps its start and latest update times, the sites and channels it used and its
/// talk intervals, and raises events as its state changes.
/// </summary>
public class Call : Equipment
{
#region Events
	public event DrasaRex.Collections.ListEventHandler<Call> Started;
	public event DrasaRex.Collections.ListEventHandler<Call> Updated;
	public event DrasaRex.Collections.ListEventHandler<Call> Ended;
	public event DrasaRex.Collections.ListEventHandler<Call> Aborted;

	private void Start()	//Raise Started
	{
		if(Started!=null)
			Started(this,new DrasaRex.Collections.ListEventArgs<Call>(this));
	}

	private void Update()	//Raise Updated
	{
		if(Updated!=null)
			Updated(this,new DrasaRex.Collections.ListEventArgs<Call>(this));
	}

	private void End()	//Raise Ended
	{
		if(Ended!=null)
			Ended(this,new DrasaRex.Collections.ListEventArgs<Call>(this));
	}

	/// <summary>
	/// Unlike the other raisers, this one is public so that CallList.AgeCalls can raise Aborted on
	/// stale calls.
	/// </summary>
	public void Abort()	//Raise Aborted
	{
		if(Aborted!=null)
			Aborted(this,new DrasaRex.Collections.ListEventArgs<Call>(this));
	}
#endregion

#region Properties
	public RFSS RFSS {get {return (RFSS)Parent;}}
	public int CallNumber {get {return Id;}}

	// LastTime & StartTime must handle out of order packets.
	private DateTime fStartTime=DateTime.MaxValue;
	private DateTime fLastTime=DateTime.MinValue;
	public DateTime LastTime {
		// Returns when last update started.
		get {return fLastTime;}
		// Out-of-order updates can only push LastTime forward and StartTime back: packets stamped
		// 10:00:05 then 10:00:03 leave LastTime at 10:00:05 and StartTime at 10:00:03.
		protected set {if(value>fLastTime) fLastTime=value;}
	}
	public DateTime StartTime {
		// Returns when this call actually started.
		get {return fStartTime;}
		protected set {if(value<fStartTime) fStartTime=value;}
	}

	protected ResourceUseRecord<Channel> SourceResouce;
	protected IID Initiator;
	protected ID TargetID;
	protected bool Emergency;

	/// <summary>
	/// Records here are also held in the site's BusyQueue; UnBusySite takes them out of both and
	/// moves them to BusiedSites.
	/// </summary>
	protected EventList<ResourceUseRecord<Site>> BusySites=new EventList<ResourceUseRecord<Site>>();
	// =the sites sending work requests to this channel
	protected EventList<ResourceUseRecord<Site>> BusiedSites=new EventList<ResourceUseRecord<Site>>();
	// ="completed" work requests to this channel.
	protected EventList<ResourceUseRecord<Channel>> SourceChannels=new EventList<ResourceUseRecord<Channel>>();
	protected EventList<ResourceUseRecord<Channel>> UsedChannels=new EventList<ResourceUseRecord<Channel>>();
	protected EventList<ResourceUseRecord<Channel>> CurrentChannels=new EventList<ResourceUseRecord<Channel>>();
	protected List<int> NotCapableSites=new List<int>();
	protected List<byte[]> RawData=new List<byte[]>();

	protected EventList<ResourceUseRecord<Channel>> PTTList=new EventList<ResourceUseRecord<Channel>>();
	protected bool fActive;
	private ResourceUseRecord<Channel> fPTT;
#endregion

	/// <summary>
	/// Detaches the call from its RFSS and takes its records out of the site queues. The times go
	/// back to MinValue and MaxValue so that the next update sets both again.
	/// </summary>
	protected virtual void Clear() {
		RFSS.CallList.Remove(this);
		lock(BusySites) {
			foreach(ResourceUseRecord<Site> r in BusySites) r.Resource.BusyQueue.Remove(r);
			BusySites.Clear();
		}
		BusiedSites.Clear();
		SourceChannels.Clear();
		UsedChannels.Clear();
		CurrentChannels.Clear();
		NotCapableSites.Clear();
		RawData.Clear();
		SourceResouce=null;
		fLastTime=DateTime.MinValue;
		fStartTime=DateTime.MaxValue;
		fActive=false;
		Emergency=false;
	}

	[NonSerialized] public object Tag;

	public Call()
	{
	}

	public Call(System.ComponentModel.IContainer container)
	{
	}

	public bool Active{get{return fActive;}}

	/// <summary>
	/// The two overloads differ only in whether the record carries a group id or an individual id.
	/// </summary>
	protected void BusySite(DateTime timestamp,Site s,GroupID gid) {
		//BusySites deals with the assignment of channels to work requests.
		ResourceUseRecord<Site> r=new ResourceUseRecord<Site>(this,s,timestamp);
		r.Start=timestamp;
		r.GId=gid;
		lock(BusySites)
			BusySites.Add(r);
		s.BusyQueue.Add(r);
	}

	protected void BusySite(DateTime timestamp,Site s,IID iid) {
		//BusySites deals with the assignment of channels to work requests.
		ResourceUseRecord<Site> r=new ResourceUseRecord<Site>(this,s,timestamp);
		r.Start=timestamp;
		r.IId=iid;
		lock(BusySites)
			BusySites.Add(r);
		s.BusyQueue.Add(r);
	}

	/// <summary>
	/// Closes only the first open record for the site. The loop stops right after the removal, so
	/// it never goes on over the changed list. If no record matches, nothing changes.
	/// </summary>
	protected void UnBusySite(DateTime timestamp,Site s) {
		lock(BusySites)
		foreach(ResourceUseRecord<Site> r in BusySites)
			if(r.Resource==s) {
				BusySites.Remove(r);
				s.BusyQueue.Remove(r);
				r.End=timestamp;
				BusiedSites.Add(r);
				break;
			}
	}

	/// <summary>
	/// Any talk interval still open is closed at this new timestamp before the next one begins, so
	/// intervals never overlap.
	/// </summary>
	protected void PTTStart(DateTime dateTime,byte siteid,byte channelid) {
		Site s=RFSS.Sites[siteid];
		Channel c=s.Channels[channelid];
		if(fPTT!=null) PTTEnd(dateTime);
		fPTT=new ResourceUseRecord<Channel>(this,c,dateTime);
	}

	/// <summary>
	/// Does nothing when no interval is open, so extra end signals do no harm.
	/// </summary>
	protected void PTTEnd(DateTime dateTime) {
		if(fPTT!=null) {
			fPTT.End=dateTime;
			PTTList.Add(fPTT);
			fPTT=null;
		}
	}
}

/// <summary>
/// Item slots are filled on demand, and the dictionary key follows each item's Id through the
/// IdChange event.
/// </summary>
[Serializable]
public class EquipmentList<P,T>:Collections.EventDictionary<int,T>, System.Runtime.Serialization.IDeserializationCallback where P : Equipment, new()
	where T : Equipment,new()
{
#region Events
	public event CreateEquipmentEventHandler<T> Create;

	/// <summary>
	/// A Create handler may supply a custom item; if there is none, or it leaves Object null, a
	/// default T is built.
	/// </summary>
	private T OnCreate(int id)
	{
		// Returns a new default item, if event is not handled.
		if(Create!=null)
		{
			CreateEquipmentEventArgs<T> e=new CreateEquipmentEventArgs<T>(Parent,id);
			Create(this,e);
			if(e.Object!=null) return e.Object;
		}
		return new T();
	}
#endregion

#region Construction
	/// <summary>
	/// The parent is not serialized, so it has to be set again through Parent or SetParent.
	/// </summary>
	[NonSerialized] P fParent;
	public EquipmentList() {}
#endregion
	public P Parent {
		get {return fParent;}
		internal set {
			fParent=value;
			foreach(T e in Values) e.Parent=fParent;
		}
	}

	// new element with minimum free identifier
	public T NewItem() {

		// Takes the lowest free id starting at 1: keys {1,2,4} give 3, and the indexer creates the
		// item. Null comes back only if every id below int.MaxValue is taken.
		int i;
		lock(this)
		for(i=1;i<int.MaxValue;i++)
			if(!ContainsKey(i)) return this[i];
		return null;
	}

	/// <summary>
	/// Unsubscribes ChangeID, so later id changes on the removed item no longer rekey this list.
	/// </summary>
	public bool Remove(T item) {
		if(base.Remove(item.Id)) {
			item.IdChange-=this.ChangeID;
			return true;
		}
		return false;
	}

	public void Add(T item)
	{
		item.SetParent(fParent);
		item.IdChange+=this.ChangeID;
		this.Add(item.Id,item);
	}

	/// <summary>
	/// Reading a missing key creates, stores and returns a new item. Id is set before ChangeID is
	/// subscribed, so that first assignment cannot trigger a rekey for a key that is not yet
	/// stored.
	/// </summary>
	public new T this[int index]
	{
		get{
			lock(this)
			{
				if(!ContainsKey(index)) {
					T item=OnCreate(index);
					item.Id=index;
					item.Parent=fParent;
					item.IdChange+=this.ChangeID;
					base[index]=item;
				}
				return base[index];
			}
		}
	}

	internal void SetParent(P p)
	{
		fParent=p;
		lock(this)
		{
			foreach(T e in Values) e.SetParent(p);
		}
	}

	public void ChangeID(object sender,IdChangeEventArgs e)
	{
		// Starts cancelled and is allowed only when the new id is free and the old one is present.
		// For example, renaming 5 to 7 while 7 exists is refused and the item keeps id 5.
		e.Cancel=true;
		lock(this)
		{
				if(!ContainsKey(e.NewId) && ContainsKey(e.OldId))
			{
			  T item=this[e.OldId];
				base.Remove(e.OldId);
				Add(e.NewId,item);
				e.Cancel=false;
			}
		}
	}

	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
		base.OnDeserialization(sender);
		// Subscribes the rekey handler again on every item once the base dictionary is rebuilt.
		foreach(T e in Values) e.IdChange+=this.ChangeID;
	}
}

public class CallList : EquipmentList<RFSS,Call>
{
	public bool Recovery=false;

	public CallList(RFSS parent)
	{
		Parent=parent;
	}

	private void AgeCalls()
	{// cleans up old calls
		// Iterates over a copy because Remove changes the dictionary during the loop.
		List<Call> Zombos=new List<Call>(this.Values); // this array (list) is to avoid a collection-changed-while-enumerating error
		TimeSpan span;
		// Ages calls.
		foreach(Call call in Zombos)
			if(call.Active) {
				// a call is aborted after 5 minutes without update
				span=this.Parent.Time.Subtract(call.LastTime);
				// Math.Abs means a LastTime more than 300 s in the future also counts as stale.
				// Abort is raised before removal, so handlers still find the call in the list.
				if(300<Math.Abs(span.TotalSeconds)) {
					call.Abort();
					this.Remove(call.CallNumber);
				}
			}
	}
}

/// <summary>
/// A channel that belongs to a Site and can be flagged as a control channel.
/// </summary>
public class Channel : Equipment {
	private bool fControl;
	public object Tag;

	public bool Control {
		get {return fControl;}
		set {fControl=value;}
	}
	private void Init() {
	}

	public Channel(Site parent,int id):base(parent,id) {
		Init();
	}

	public Channel() {
		Init();
	}
	public Site Parent { get { return (Site)base.Parent; } }
}

/// <summary>
/// Carries the call that takes over a channel together with the call that held it before.
/// </summary>
public class ChannelCallEventArgs : EventArgs
{
	private Call fNewCall;
	private Call fOldCall;
	private Channel fChannel;

	public ChannelCallEventArgs(Call newcall,Call oldcall,Channel channel) {
		fNewCall=newcall;
		fOldCall=oldcall;
		fChannel=channel;
	}

	public Call NewCall { get { return fNewCall; } }
	public Call OldCall { get { return fOldCall; } }
	public Channel Channel { get {return fChannel;}}
}

/// <summary>
/// A named id whose Alias is kept in Name and shown as "Name(Id)".
/// </summary>
public class ID : Equipment
{
#region Events
	public event DrasaRex.Collections.ListEventHandler<ID> Updated;
#endregion
	public ID()
	{
	}

	public ID(System.ComponentModel.IContainer container)
	{
	}

public ID(LACN parent,int id,string alias):base(parent,id)
	{
		Name=alias;
	}

	public string Alias {
		get {return Name;}
		set {
			// Setting the same alias returns early, so Updated is not raised.
			if(Name==value) return;
			Name=value;Update();
		}
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		// Updated is held back while Updating is true.
		if(Updating) return;
		if(Updated!=null) Updated(this,new DrasaRex.Collections.ListEventArgs<ID>(this));
	}

	public override string ToString() {
		return Name+"("+Id.ToString()+")";
	}
}

[Serializable]
public class IID : ID
{
	public enum IIDType : byte {Unknown=0,Radio=1,Console=2};

	private DateTime fAffSiteDT=WACNList.CurrentDT;
	private DateTime fAnnouncementGroupDT=WACNList.CurrentDT;
	private DateTime fAffGroupDT=WACNList.CurrentDT;

	private Site fSite;
	private GroupID fGroup;
	private GroupID fAnnouncementGroup;
	private IIDType fUnitType;

	public DateTime AnnouncementGroupDT {
		get {return fAnnouncementGroupDT;}
		set {fAnnouncementGroupDT=value;}
	}

	public IIDType UnitType {
		get {return fUnitType;}
		set {
			if(fUnitType!=value) fUnitType=value;
			Update();
		}
	}

	public DateTime AffSiteDT {
		get {return fAffSiteDT;}
		set {fAffSiteDT=value;}
	}

	public DateTime AffGroupDT {
		get {return fAffGroupDT;}
		set {fAffGroupDT=value;}
	}

	public Site Site {
		get {return fSite;}
		// Keeps affiliations in step. Within one RFSS, a move goes off the old site and onto the
		// new one. Between RFSSs it also leaves the old RFSS and joins the new one before the new
		// site. Setting null leaves the site and its RFSS, and coming from null joins the RFSS
		// first, then the site.
		set {
			if(fSite==value) return;
			fAffSiteDT=WACNList.CurrentDT;
			if(fSite!=null) {
				fSite.Deaffiliate(this);
				if(value==null) {
					fSite.rfss.Deaffiliate(this);
				} else if(fSite.rfss!=value.rfss) {
					fSite.rfss.Deaffiliate(this);
					value.rfss.Affiliate(this);
				}
			} else if(value!=null) value.rfss.Affiliate(this);
			if(value!=null) value.Affiliate(this);
			fSite=value;
			Update();
		}
	}

	public GroupID AnnouncementGroup {
		get {return fAnnouncementGroup;}
		set {
			if(fAnnouncementGroup==value) return;
			fAnnouncementGroupDT=WACNList.CurrentDT;
			fAnnouncementGroup=value;
			Update();
		}
	}

	public GroupID Group {
		get {return fGroup;}
		set {
			// Leaves the old group before joining the new one, and stamps the change time only
			// when the group really changes.
			if(fGroup==value) return;
			fAffGroupDT=WACNList.CurrentDT;
			if(fGroup!=null) fGroup.Deaffiliate(this);
			if(value!=null) value.Affiliate(this);
			fGroup=value;
			Update();
		}
	}

	public LACN LACN {get {return (LACN)Parent;}}

	public IID(LACN parent,int id,string alias):base(parent,id,alias) {
	}

	public IID(LACN parent,int id):base(parent,id,"") {
	}
	public IID() {}

	public override string ToString() {
		return "SU:"+base.ToString();
	}
}

[Serializable]
public class ConsoleIID : IID
{
	public ConsoleIID(LACN parent,int id):base(parent,id) {}

	public ConsoleIID() {}
	public ConsoleIID(System.ComponentModel.IContainer container) {}
	public override string ToString() {
		return "Console:"+base.ToString();
	}
}

/// <summary>
/// Passed to Create handlers with the parent and the requested id; a handler sets Object to supply
/// the item.
/// </summary>
public class CreateEquipmentEventArgs<T>:EventArgs
{
	private T fObject;
	private int fId;
	private Equipment fParent;

	public Equipment Parent {
		get {return fParent;}
		set {fParent=value;}
	}

	public int Id {
		set {fId=value;}
		get {return fId;}
	}

	public CreateEquipmentEventArgs(Equipment parent,int id)
	{
		fId=id;
		fParent=parent;
	}

	public T Object {
		get{return this.fObject;}
		set{fObject=value;}
	}
}

}
