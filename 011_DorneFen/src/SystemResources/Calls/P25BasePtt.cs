/*
 * Models a P25 push-to-talk call as a packet whose state is built up from staging packets and then
 * written out as name/value fields. The constructor sets the PTT type and a staging tracker.
 * SetStagingPacketReceivedBySource then moves State from Staging to Started and on to PttUpdate.
 * AddSlot and SetSlotInactive maintain the channel slots, and PttActive is derived from them.
 * GetFields reads State to decide which call index, timestamps and elapsed-time values to emit.
 * One shared Random, guarded by a lock, supplies call ids across all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using DorneFen.Packets;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;

namespace DorneFen.SystemResources.Calls
{
    [Serializable]
    public class P25BasePtt : RenviRexPacket
    {
        public enum EquipmentTypes
        {
            Unknown,
            RadioSubscriber,
            Console,
            ISSI,
            Pstn
        }

        /// <summary>
        /// Random is not thread-safe, so every use of this shared instance goes through
        /// CallIdRandomLock in GetRandomCallId.
        /// </summary>
        private static readonly Random CallIdRandom = new Random();
        private static readonly object CallIdRandomLock = new object();

        public PttTypes PttType;
        public EquipmentTypes EquipmentType;
        /// <summary>
        /// Every call starts in Staging with an empty reason until SetStagingPacketReceivedBySource
        /// advances it.
        /// </summary>
        public PttState State = new PttState(PttState.States.Staging, String.Empty);
        public P25Site SourceSite;
        public string PttCallId; // Ptt Id, Data Ptt, and Site Ptt packets
        public string BusyCallId; // Busy packets
        public P25Subscriber InitiatingSubscriber;
        public PttStagingState StagingState;
        public DateTimeOffset LastCallUpdateDt;
        public DateTimeOffset StartOfPttDt;
        public DateTimeOffset EndOfPttDt;
        /// <summary>
        /// Slots keeps every slot ever added. ActiveSlots keeps only transmit slots that have not
        /// been set inactive, and PttActive is true while that list is non-empty.
        /// </summary>
        private P25PttSlots Slots = new P25PttSlots();
        private List<P25ChannelSlot> ActiveSlots = new List<P25ChannelSlot>();
        public bool Emergency;
        public bool IsConsole;
        public bool PttActive { get { return ActiveSlots.Count > 0; } }

        public P25BasePtt(PttTypes pttType, Tn9400Resource sourceResource)
            : base(sourceResource)
        {
            PttType = pttType;
            // For Data Ptt, generate a random CallId because the Data Ptt packet doesn't have one
            if (PttType == PttTypes.Data)
                PttCallId = GetRandomCallId();

            StagingState = new PttStagingState(pttType);
        }

        public override string GetDebugString()
        {
            return String.Format("PttCallId={0}; PttType={1}; State={2}; Reason={3}; Init Sub Id={4}; StartOfPttDt={5}; EndOfPttDt={6}; {7}",
                PttCallId, PttType, State.State, State.Reason, InitiatingSubscriber != null ? (object)InitiatingSubscriber.Id : null, StartOfPttDt, EndOfPttDt, base.GetDebugString());
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            // A known source site writes its id under both Site Id and Source Site Id, plus the
            // fields of the slot that Slots matches to that site. An unknown site writes only Site
            // Id as 0.
            if (SourceSite != null)
            {
                fields.Add("Site Id", SourceSite.Id.ToString());
                fields.Add("Source Site Id", SourceSite.Id.ToString());
                P25ChannelSlot channel = Slots.GetSourceSiteFrequency(SourceSite);
                if (channel != null)
                {
                    channel.GetFields(fields);
                }
            }
            else
            {
                fields.Add("Site Id", "0"); // Site Id should be unknown
            }

            if (Emergency)
            {
                fields.Add("Emergency", "1");
            }

            // The three busy states always report BusyCallId, even when it is null. All other
            // states report PttCallId, and only when it is non-empty.
            if ((State.State == PttState.States.Busy) ||
                (State.State == PttState.States.BusyUpdate) ||
                (State.State == PttState.States.EndOfBusy))
            {
                fields.Add("Call Index", BusyCallId);
            }
            else if (!String.IsNullOrEmpty(PttCallId))
            {
                fields.Add("Call Index", PttCallId);
            }

            if (InitiatingSubscriber != null)
                fields.Add("ID", InitiatingSubscriber.GetId(SourceSite));

            // Console wins over ISSI, so at most one of these two flags is written.
            if (IsConsole)
                fields.Add("Console", "1");
            else if (EquipmentType == EquipmentTypes.ISSI)
                fields.Add("ISSI", "1");

            Slots.GetFields(fields);

            State.AddFields(fields);

            // Ending states add start/end timestamps prefixed Call or Busy. A PttUpdate state
            // instead sets Timestamp from the last OSP update time.
            if (State.State == PttState.States.EndOfPtt)
            {
                GetEndOfPttValues("Call", fields);
            }
            else if (State.State == PttState.States.EndOfBusy)
            {
                GetEndOfPttValues("Busy", fields);
            }
            else if (State.State == PttState.States.PttUpdate)
            {
                PttHelper.UpdateOrAddField(fields, "Timestamp", LastCallUpdateDt.LocalDateTime.ToOADate().ToString(), false);
            }
        }

        /// <summary>
        /// Timestamps are written as OLE Automation dates of local time. Elapsed time is written
        /// twice: as raw milliseconds and as a padded display string. For example, 3723004 ms
        /// becomes 01:02:03.004. Hours come from TotalHours, so a 25-hour span shows 25 rather than
        /// wrapping.
        /// </summary>
        public void GetEndOfPttValues(string pttType, NameValueCollection fields)
        {
            fields.Add(String.Format("Start Of {0} Timestamp", pttType), StartOfPttDt.LocalDateTime.ToOADate().ToString());
            fields.Add(String.Format("End Of {0} Timestamp", pttType), EndOfPttDt.LocalDateTime.ToOADate().ToString());

            TimeSpan elapsedTime = EndOfPttDt - StartOfPttDt;
            double elapsedTimeMilliseconds = elapsedTime.TotalMilliseconds;
            TimeSpan rounded = TimeSpan.FromMilliseconds(Math.Round(elapsedTime.TotalMilliseconds, 3, MidpointRounding.AwayFromZero));
            String elapsedTimeDisplay = String.Format("{0}:{1}:{2}.{3}", ((int)rounded.TotalHours).ToString("D2"), rounded.Minutes.ToString("D2"), rounded.Seconds.ToString("D2"), rounded.Milliseconds.ToString("D3"));

            fields.Add("Elapsed Time", elapsedTimeMilliseconds.ToString());
            fields.Add("Display Elapsed Time", elapsedTimeDisplay);
        }

        public bool ContainsSlot(P25ChannelSlot channel)
        {
            return Slots.ContainsSlot(channel);
        }

        /// <summary>
        /// Every slot goes into Slots. Only transmit slots also become active, and the Contains
        /// check keeps the same slot from being counted twice.
        /// </summary>
        internal void AddSlot(P25ChannelSlot slot)
        {
            Slots.Add(slot);

            if (slot.Direction == P25ChannelSlot.ChannelDirections.Tx && !ActiveSlots.Contains(slot))
            {
                ActiveSlots.Add(slot);
            }
        }

        /// <summary>
        /// Only a transmit slot is removed from the active list. The slot stays in Slots, so
        /// ContainsSlot still returns true for it afterwards.
        /// </summary>
        internal void SetSlotInactive(P25ChannelSlot slot)
        {
            if (slot.Direction == P25ChannelSlot.ChannelDirections.Tx && ActiveSlots.Contains(slot))
            {
                ActiveSlots.Remove(slot);
            }
        }

        public static string GetRandomCallId()
        {
            lock (CallIdRandomLock)
            {
                // The id is the decimal string of a value from 0 to Int32.MaxValue minus one.
                return CallIdRandom.Next(0, Int32.MaxValue).ToString();
            }
        }

        public void SetStagingPacketReceivedBySource(DateTimeOffset dt, P25Ptts.PttPacketSource source, EquipmentTypes sourceEquipmentType)
        {
            // The staging tracker is updated first, so the ReadyToSend checks below already
            // account for this packet.
            StagingState.SetReceivedBySource(source, sourceEquipmentType);

            // A Data PTT moves to Started as soon as its Ptt packet arrives, with no readiness
            // check.
            if (PttType == PttTypes.Data && source == P25Ptts.PttPacketSource.Ptt) // Data PTTs do not have the OSP packets
            {
                State.State = PttState.States.Started;
                Dt = dt;
            }
            else if (source == P25Ptts.PttPacketSource.Osp)
            {
                // For OSP packets, a call already in PttUpdate only refreshes LastCallUpdateDt. A
                // Started call records the update time and moves to PttUpdate. A staging call
                // becomes Started once ready.
                if (State.State == PttState.States.PttUpdate)
                {
                    LastCallUpdateDt = dt;
                }
                else if (State.State == PttState.States.Started)
                {
                    LastCallUpdateDt = dt;
                    State.State = PttState.States.PttUpdate;
                }
                else if (StagingState.ReadyToSend)
                {
                    State.State = PttState.States.Started;
                    Dt = dt;
                }
            }
            else
            {
                // Have enough information staged (phone calls)
                if (StagingState.ReadyToSend)
                {
                    // On this path, each later packet that arrives while ReadyToSend is true sets
                    // Started again and overwrites Dt.
                    State.State = PttState.States.Started;
                    Dt = dt;
                }
            }
        }

        internal static EquipmentTypes GetEquipmentType(OriginatorType.Types type)
        {
            if (type == OriginatorType.Types.Console)
                return EquipmentTypes.Console;
            if (type == OriginatorType.Types.Issi)
                return EquipmentTypes.ISSI;
            if (type == OriginatorType.Types.RadioSubscriber)
                return EquipmentTypes.RadioSubscriber;
            if (type == OriginatorType.Types.Pstn)
                return EquipmentTypes.Pstn;

            // Any originator type not matched above maps to Unknown.
            return EquipmentTypes.Unknown;
        }

        internal bool ContainsSlotFromSiteBySiteId(int siteId)
        {
            return Slots.ContainsSlotFromSiteBySiteId(siteId);
        }
    }
}
