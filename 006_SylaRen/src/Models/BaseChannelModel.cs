/*
 * Tracks one radio channel's live call state for display: who is speaking, the talkgroup or
 * target, call-type flags and elapsed call time. RefreshText turns each incoming packet into
 * property changes, reading the packet type from the MessagePacket and the call fields from
 * RPacket, so RPacket must hold the current packet before it runs. A 100 ms timer shares
 * _lastUpdate, _callStartTime and CallEnded with the packet path: packets move _lastUpdate
 * forward, and the timer ends the call once no packet has arrived within PTTTimeoutMilliseconds.
 * Both paths report through PropertyChanged and ActivityAdded.
 */
using System;
using System.ComponentModel;
using System.Threading;
using GenWatchHelper;
using GenWatchPacketClasses;
using SystemTime = Genesis.SystemTime;

namespace SylaRen.Models
{
    abstract class BaseChannelModel : IBaseChannelModel, INotifyPropertyChanged
    {

        #region Client model fields
        private string _frequency;
        public string _radioId;
        public string _groupId;
        public string _targetId;
        private string _elapsedTime;
        private ChannelTextStyle _textStyle;
        private bool _callEnded;
        private bool _private;
        private bool _group;
        private bool _interconnect;
        private bool _emergency;
        #endregion

        #region Internal fields

        /// <summary>
        /// When true, elapsed time advances only as packets arrive and the timer never rewrites
        /// ElapsedTime; when false, it runs from the clock while the call is active.
        /// </summary>
        protected bool _elapsedTimeFromUpdatePackets;
        /// <summary>
        /// Time of the latest packet activity; the timer measures the push-to-talk timeout from it,
        /// and it is the end point of elapsed time once a call has ended.
        /// </summary>
        private DateTime _lastUpdate;
        private DateTime _callStartTime;
        private readonly object _stateLock = new object();
        /// <summary>
        /// Created in the constructor with a 100 ms first delay and a 100 ms period.
        /// </summary>
        protected Timer UpdateTimer;

        #endregion


        #region Client model properties

        public string Frequency
        {

            get { return _frequency; }
            set
            {
                // Every setter returns early on an equal value, so PropertyChanged fires only on a
                // real change.
                if (value == _frequency) return;
                _frequency = value;
                PropertyHasChanged("Frequency");
            }
        }
        public string RadioId
        {

            get { return _radioId; }
            set
            {
                if (value == _radioId) return;
                _radioId = value;
                PropertyHasChanged("RadioId");
            }
        }
        public string GroupId
        {

            get { return _groupId; }
            set
            {
                if (value == _groupId) return;
                _groupId = value;
                PropertyHasChanged("GroupId");
            }
        }
        public string TargetId
        {
            get { return _targetId; }
            set
            {
                if (value == _targetId) return;
                _targetId = value;
                PropertyHasChanged("TargetId");
            }
        }
        public string ElapsedTime
        {
            get { return _elapsedTime; }
            set
            {
                if (value == _elapsedTime)
                {
                    return;
                }
                _elapsedTime = value;
                PropertyHasChanged("ElapsedTime");
            }
        }

        public int PTTTimeoutMilliseconds { get; set; }

        public ChannelTextStyle TextStyle
        {
            get
            {
                return _textStyle;
            }
            set
            {
                if (value == _textStyle)
                    return;
                _textStyle = value;
                PropertyHasChanged("TextStyle");
            }
        }
        public bool CallEnded
        {
            get
            {
                return _callEnded;
            }
            // Only this class and its subclasses may change it; it stays true until
            // StartNewTimedEvent clears it.
            protected set
            {
                if (_callEnded == value)
                    return;
                _callEnded = value;
                PropertyHasChanged("CallEnded");
            }
        }

        public bool Private
        {
            get
            {
                return _private;
            }
            set
            {
                if (value == _private)
                    return;
                _private = value;
                PropertyHasChanged("Private");
            }
        }

        public bool Group
        {
            get
            {
                return _group;
            }
            set
            {
                if (value == _group)
                    return;
                _group = value;
                PropertyHasChanged("Group");
            }
        }
        public bool Interconnect
        {
            get
            {
                return _interconnect;
            }
            set
            {
                if (value == _interconnect)
                    return;
                _interconnect = value;
                PropertyHasChanged("Interconnect");
            }
        }
        public bool Emergency
        {
            get
            {
                return _emergency;
            }
            set
            {
                if (value == _emergency)
                    return;
                _emergency = value;
                PropertyHasChanged("Emergency");
            }
        }
        #endregion

        public IGenWatch3DataPacket RPacket { get; internal set; }

        internal BaseChannelModel(string frequency, bool elapsedTimeFromUpdatePackets, int pttTimeout)
        {
            _frequency = frequency;
            // Starting as ended means the first channel assignment whose second words are 0 or
            // empty is taken as the start of a call.
            CallEnded = true;
            _lastUpdate = _callStartTime = SystemTime.Now;
            _elapsedTimeFromUpdatePackets = elapsedTimeFromUpdatePackets;
            TextStyle = ChannelTextStyle.ChannelAssignment;
            PTTTimeoutMilliseconds = pttTimeout;
            // System.Threading.Timer runs UpdateTimer_Tick on a thread-pool thread, so handlers of
            // PropertyChanged and ActivityAdded raised from it are not on the UI thread and must
            // marshal before touching controls.
            UpdateTimer = new Timer(UpdateTimer_Tick, null, 100, 100);
        }

        protected void PropertyHasChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #region Client functions

        internal string ElapsedTimeToString()
        {
            var ts = CalculateElapsedTime();
            // A zero span, as right after StartNewTimedEvent sets both times to now, shows as
            // blank rather than 00:00:00.000.
            if (ts.TotalMilliseconds <= 0)
            {
                return string.Empty;
            }

            // For example, 83.25 seconds formats as "00:01:23.250".
            return ts.ToString(@"hh\:mm\:ss\.fff");
        }

        internal TimeSpan CalculateElapsedTime()
        {
            // Only an active, clock-timed call uses the current time; otherwise the span stops at
            // _lastUpdate, so a call started at 10:00:00 whose last update came at 10:00:05 reads
            // 5 seconds.
            if (!(CallEnded) && !(_elapsedTimeFromUpdatePackets))
            {
                return SystemTime.Now.Subtract(_callStartTime);
            }

            return _lastUpdate.Subtract(_callStartTime);
        }

        public void Clear()
        {
        }

        #endregion


        #region Channel model event implementation
        protected void RefreshText(MessagePacket mp)
        {
            // The packet type picks the branch; types not listed here change no property but still
            // raise ActivityAdded at the end.
            if (FitHelper.StringCompare("Channel Assignment", mp.PacketType))
            {
                // The flags are read first because the ID layout below tests them in a fixed
                // order: Interconnect, then Private, then Group.
                Private = RPacket.Helper().GetFieldBool("Private");
                Interconnect = RPacket.Helper().GetFieldBool("Interconnect");
                Group = RPacket.Helper().GetFieldBool("Group");
                Emergency = RPacket.Helper().GetFieldBool("Emergency");

                #region Determine whether IDs should be RadioId, GroupId, or TargetId
                // " Data" is appended to the labels when the packet carries radio data.
                var radioData = RPacket.Helper().GetFieldBool("Radio Data") ? " Data" : string.Empty;
                //  current packet should be start of call (first channel assignment in packet)
                if (CurrentPacketIsStartOfCall())
                {
                    StartNewTimedEvent();

                    // If none of the three flags is set, the ID properties keep their previous
                    // values.
                    if (Interconnect)
                    {
                        RadioId = "Interconnect" + radioData;
                        GroupId = RPacket.Helper().GetFieldString("Talkgroup");
                        TargetId = RPacket.Helper().GetFieldString("ID");
                    }
                    else if (Private)
                    {
                        RadioId = RPacket.Helper().GetFieldString("Target ID");
                        GroupId = "Private" + radioData;
                        TargetId = RPacket.Helper().GetFieldString("ID");
                    }
                    else if (Group)
                    {
                        RadioId = RPacket.Helper().GetFieldString("ID");
                        GroupId = RPacket.Helper().GetFieldString("Talkgroup");
                        // For example, a group call with Emergency and Patch set and no radio data
                        // gives "Group Emerg. Patch".
                        TargetId = string.Format("Group{0}{1}{2}",
                            RPacket.Helper().GetFieldBool("Emergency") ? " Emerg." : string.Empty,
                            radioData,
                            RPacket.Helper().GetFieldBool("Patch") ? " Patch" : string.Empty
                            ); //  added this for the "Toggle" receiving data channel
                    }
                    //  all of the rest of the packet arrive after the first channel assignment packet in the packet (group)
                }
                else
                {
                    //  each packet has a check on "Second Word", which tells us if it has further information or not
                    //  if we are private, all other channel assignments in the packet should be for "ID"
                    if (RPacket.Helper().GetFieldString("Second Word Unknown") == "1" || Private || Interconnect)
                    {
                        // Private and Interconnect here are the flags just read from this packet.
                        TargetId = RPacket.Helper().GetFieldString("ID");
                    }
                        //  if we are group, all other channel assignments in the packet should be for "Talkgroup"
                    else
                    {
                        GroupId = RPacket.Helper().GetFieldString("Talkgroup");
                        TargetId = string.Format("Group{0}{1}{2}",
                            RPacket.Helper().GetFieldBool("Emergency") ? " Emerg." : string.Empty,
                            radioData,
                            RPacket.Helper().GetFieldBool("Patch") ? " Patch" : string.Empty
                            ); //  added this for the "Toggle" receiving data channel
                    }

                    // Moving _lastUpdate forward keeps the timer from timing out the call and
                    // extends the elapsed time that packet-timed channels show.
                    AddTime(SystemTime.Now);
                    ElapsedTime = ElapsedTimeToString();
                }
                #endregion
            }
            else if (FitHelper.StringCompare("End of Call", mp.PacketType))
            {
                // The field holds milliseconds since the call start; an absent or unparsable value
                // leaves _lastUpdate at the last packet's time.
                if (mp.apacket.Decoder.Fields["Elapsed Time"] != null)
                {
                    double totalMSec = 0;
                    if (double.TryParse(mp.apacket.Decoder.Fields["Elapsed Time"], out totalMSec))
                    {
                        // With the call ended, CalculateElapsedTime returns _lastUpdate minus
                        // _callStartTime, so a field of "1500" displays exactly "00:00:01.500".
                        _lastUpdate = _callStartTime.AddMilliseconds(totalMSec);
                    }
                }
                // CallEnded must be true before the string is built, so the span ends at
                // _lastUpdate instead of the current time.
                CallEnded = true;
                ElapsedTime = ElapsedTimeToString();   
            }
            else if (FitHelper.StringCompare("Current Control Channel", mp.PacketType))
            {
                // System notices relabel RadioId and GroupId but leave TargetId unchanged.
                TextStyle = ChannelTextStyle.SystemNotice;
                RadioId = "CONTROL";
                GroupId = "CHANNEL";
            }
            else if (FitHelper.StringCompare("Base Station Identification", mp.PacketType))
            {
                TextStyle = ChannelTextStyle.SystemNotice;
                RadioId = "BSI";
                GroupId = string.Empty;
            }
            else if (FitHelper.StringCompare("Diagnostic", mp.PacketType))
            {
                TextStyle = ChannelTextStyle.SystemNotice;
                RadioId = "Diagnostic";
                GroupId = string.Empty;
            }
            if (ActivityAdded != null)
            {
                ActivityAdded();
            }
        }
        //  a call assignment packet with a 0 in one of the “second word” field values is the start of the call.
        protected bool CurrentPacketIsStartOfCall()
        {
            // An empty field is treated the same as "0" in the test below.
            var secondWord = RPacket.Helper().GetFieldString("Second Word");
            var secondWordUnknown = RPacket.Helper().GetFieldString("Second Word Unknown");

            //  check whether the second word is 0
            //  second words 0's indicate the start or end of transmission
            if ((secondWord == "0" || string.IsNullOrEmpty(secondWord)))
            {
                if ((secondWordUnknown == "0" || string.IsNullOrEmpty(secondWordUnknown)))
                {
                    //  if the second word is 0 and the active call has ended, we know the call is starting
                    if (CallEnded)
                    {
                        // Zeros in both words start a call only when no call is active; zeros
                        // during an active call fall through to the ID comparison below.
                        return true;
                    }
                }
            }

            //  if the second word is not 0, the call is already active
            //  now try to see if we are on a different frequency or talkgroup than the current call
            if (RPacket.Helper().GetFieldBool("Private") || RPacket.Helper().GetFieldBool("Interconnect"))
            {
                // A private or interconnect call keeps the other party's ID in TargetId, so a
                // different ID there means a new call.
                if (TargetId != RPacket.Helper().GetFieldString("ID"))
                {
                    //  It looks like the id in the current packet is different than that of the target id
                    return true;
                }
            }
                //  if we are group, all other channel assignments in the packet should be for "Talkgroup"
            else if (RadioId != RPacket.Helper().GetFieldString("ID") ||
                     GroupId != RPacket.Helper().GetFieldString("Talkgroup"))
            {
                //  It looks like the id's in the current packet are different than that of the current radio or talkgroup id
                return true;
            }
            return false;
        }

        internal void AddTime(DateTime time)
        {
            // Only the activity time moves; the call start time is untouched, so elapsed time
            // grows by the gap between packets.
            _lastUpdate = time;
        }

        internal void StartNewTimedEvent()
        {
            Clear();
            TextStyle = ChannelTextStyle.ChannelAssignment;
            bool wasEnded;
            lock (_stateLock)
            {
                // Setting both times to the same instant makes elapsed time start at zero.
                _callStartTime = _lastUpdate = SystemTime.Now;
                // Clearing CallEnded lets clock-timed channels tick and lets the timeout end the call
                // again.
                wasEnded = _callEnded;
                _callEnded = false;
            }
            if (wasEnded)
                PropertyHasChanged("CallEnded");
        }

        /// <summary>
        /// Update the timer to show how long it has been since we have changed channels and if we are in a current call
        /// </summary>
        protected void UpdateTimer_Tick(object state)
        {
            var ended = false;
            lock (_stateLock)
            {
                var ts = SystemTime.Now - _lastUpdate;
                // Once ended, a call stays ended here; only StartNewTimedEvent clears the flag. With a
                // 3000 ms timeout, a last packet 3.1 seconds ago ends the call.
                if (!_callEnded && ts.TotalMilliseconds > PTTTimeoutMilliseconds)
                {
                    _callEnded = ended = true;
                }
            }
            if (ended)
                PropertyHasChanged("CallEnded");

            // Packet-timed channels and ended calls are not updated by the clock, so their
            // displayed time stays at the last value a packet set.
            if (!_elapsedTimeFromUpdatePackets && !CallEnded)
            {
                ElapsedTime = ElapsedTimeToString();
                if (ActivityAdded != null)
                {
                    ActivityAdded();
                }
            }
        }
        #endregion

        /// <summary>
        /// Each subclass supplies how a MessagePacket is taken in for its channel.
        /// </summary>
        public abstract void AddActivity(MessagePacket mp);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after every packet RefreshText handles and on every timer tick of an active,
        /// clock-timed call.
        /// </summary>
        public event Action ActivityAdded;
    }
}
