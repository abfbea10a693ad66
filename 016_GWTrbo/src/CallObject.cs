/*
 * Tracks one call or busy period: its type, peer and slot, source and target IDs, index,
 * conversation number, start time and activity information. It also raises OnCallTimeout when its
 * SyncTimer fires. The constructor wires the timer to the handler before returning. Dispose stops
 * the timer, detaches the handler and disposes the timer, so the owner should dispose each object
 * it drops.
 */
using Genesis;
using Genesis.Components;
using System;
using System.Text;
using System.Timers;

namespace GW_Trbo 
{
    public class CallObject : IDisposable
    {
        public Types Type;
        /// <summary>
        /// propogated value extracted from the bursts of a voice call
        /// </summary>
        public RCM_CALL_TRANSMISSION_STATUS.CallTypes CallType;
        public PeerIDField PeerID;
        public int SlotNumber;
        public int SourceSiteID;
        public uint SourceID;
        public uint TargetID;
        public long CallIndex;
        public ActivityInformation CallInfo;
        public long ConversationNumber;
        /// <summary>
        /// Stores the time when the call was initialized and activity information has been fully resolved.  This will help to determine the leadin delay.
        /// </summary>
        public DateTime StartTimestamp;
        public string Reason;
        public bool Emergency;
        public IPSCSiteListManager SiteList;
        public SyncTimer CallTimer;
        /// <summary>
        /// Multi-line log text: a header line with Type and CallIndex, then tab-indented lines. The
        /// Site ID shown is read from PeerID, while Source Site ID is the separately stored
        /// SourceSiteID.
        /// </summary>
        public string DebugText
        {
            get
            {
                StringBuilder message = new StringBuilder();
                message.AppendFormat("{0} Index {1}\n", Type.ToString(), CallIndex);
                message.AppendFormat("\tPeer ID & Slot: {0}-{1}\n", PeerID.PeerID, SlotNumber);
                message.AppendFormat("\tSource ID: {0}\n", SourceID);
                message.AppendFormat("\tTarget ID: {0}\n", TargetID);
                message.AppendFormat("\tSite ID: {0}\n", PeerID.SiteID);
                message.AppendFormat("\tSource Site ID: {0}\n", SourceSiteID);
                message.AppendFormat("\tConversation Number: {0}\n", ConversationNumber);
                message.AppendFormat("\tStart Timestamp: {0}\n", Localization.GetDateTimeMillisecondString(StartTimestamp));
                return message.ToString();
            }
        }
        public CallObject(Types type, RCM_CALL_TRANSMISSION_STATUS.CallTypes callType, PeerIDField peerid, int slot, int sourceSite, uint source, uint target, long index, long conversation, DateTime startTime, IPSCSiteListManager siteList)
        {
            Type = type;
            CallType = callType;
            PeerID = peerid;
            SlotNumber = slot;
            SourceSiteID = sourceSite;
            SourceID = source;
            TargetID = target;
            CallIndex = index;
            // CallInfo starts with zeroed IDs and all three Report flags true. Nothing else in it
            // is filled here.
            CallInfo = new ActivityInformation(); // will be edited later
            ConversationNumber = conversation;
            StartTimestamp = startTime;
            SiteList = siteList;
            // A handler of OnCallTimeout sees this default text unless other code has replaced
            // Reason first.
            Reason = "Call Timeout";
            // The timer is created with true and 120000 and subscribed at once. Timeouts reach
            // listeners only through CallTimer_OnSyncElapsed.
            CallTimer = new SyncTimer(true, 120000);
            CallTimer.OnSyncElapsed += new EventHandler<System.Timers.ElapsedEventArgs>(CallTimer_OnSyncElapsed);
        }

        /// <summary>
        /// Busy placeholder with call type OtherCalls, peer 0/0, and zero slot, source site, IDs
        /// and conversation number. Only the index, start time and site list come from the caller.
        /// </summary>
        public CallObject(long index, DateTime startTime, IPSCSiteListManager siteList) : this(Types.Busy, RCM_CALL_TRANSMISSION_STATUS.CallTypes.OtherCalls, new PeerIDField(0, 0), 0 ,0,0,0,index,0,startTime,siteList)
        {
        }

        void CallTimer_OnSyncElapsed(object sender, ElapsedEventArgs e)
        {
            // The event passes this object, so one handler can serve many calls. With no
            // subscriber the tick is dropped.
            if (OnCallTimeout != null)
                OnCallTimeout(this);
        }

        public delegate void CallTimeoutEventHandler(CallObject call);
        public event CallTimeoutEventHandler OnCallTimeout;
        public enum Types
        {
            Call,
            Busy,
        }

        public void Dispose()
        {
            CallTimer.Stop();
            // A newly built delegate still detaches the constructor's handler, because delegates
            // compare equal by target and method.
            CallTimer.OnSyncElapsed -= new EventHandler<System.Timers.ElapsedEventArgs>(CallTimer_OnSyncElapsed);
            CallTimer.Dispose();
        }

    }

}
