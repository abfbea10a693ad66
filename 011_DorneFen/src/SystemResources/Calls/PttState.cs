using System;
using System.Collections.Specialized;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    /// <summary>
    /// Where a PTT stands (staging, started, updated, ended, busy, orphaned) and why.
    /// </summary>
    [Serializable]
    public class PttState
    {
        public enum States
        {
            Unknown,
            Staging,
            Started,
            PttUpdate,
            EndOfPtt,
            Busy,
            BusyUpdate,
            EndOfBusy,
            Orphan
        }

        public States State;
        public string Reason;

        public PttState(States state, string reason)
        {
            State = state;
            Reason = reason;
        }

        public void AddFields(NameValueCollection fields)
        {
            fields.Add("Ptt State", State.ToString());
            if (!String.IsNullOrEmpty(Reason))
                fields.Add("Ptt State Reason", Reason);
        }
    }

    /// <summary>
    /// What has arrived of a PTT that is being staged: the DIP ptt notification, an ISP and the
    /// OSP (grant). A data PTT is ready with its ptt notification alone, the others once the ptt
    /// notification and the grant are both in.
    /// </summary>
    [Serializable]
    public class PttStagingState
    {
        private readonly PttTypes pttType;
        public bool PttReceived;
        public bool IspReceived;
        public bool OspReceived;
        public P25BasePtt.EquipmentTypes EquipmentType;

        public PttStagingState(PttTypes pttType)
        {
            this.pttType = pttType;
        }

        public bool ReadyToSend
        {
            get
            {
                if (pttType == PttTypes.Data)
                    return PttReceived;
                return PttReceived && OspReceived;
            }
        }

        public void SetReceivedBySource(P25Ptts.PttPacketSource source, P25BasePtt.EquipmentTypes equipmentType)
        {
            switch (source)
            {
                case P25Ptts.PttPacketSource.Ptt:
                    PttReceived = true;
                    EquipmentType = equipmentType;
                    break;
                case P25Ptts.PttPacketSource.Isp:
                    IspReceived = true;
                    break;
                case P25Ptts.PttPacketSource.Osp:
                    OspReceived = true;
                    break;
            }
        }
    }

    [Serializable]
    public class P25GroupPtt : P25BasePtt
    {
        public P25Group Group;

        public P25GroupPtt(Tn9400Resource sourceResource)
            : base(PttTypes.Group, sourceResource)
        {
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Group", "1");
            if (Group != null)
                fields.Add("Talkgroup", Group.GetId(SourceSite));
        }
    }

    internal static class PttHelper
    {
        internal static void UpdateOrAddField(NameValueCollection fields, string name, string value, bool appendValue)
        {
            RenviRexPacket.UpdateOrAddField(fields, name, value, appendValue);
        }
    }
}
