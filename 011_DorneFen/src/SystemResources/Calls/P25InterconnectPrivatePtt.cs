/*
 * Describes a private interconnect PTT, which reports an "Interconnect" flag plus a target ID when
 * a targeted subscriber is known.
 */
using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    using System.Collections.Specialized;

    [Serializable]
    public class P25InterconnectPrivatePtt : P25BasePtt
    {
        /// <summary>
        /// Not written by GetFields.
        /// </summary>
        public string DialedNumber;
        public P25Subscriber TargetedSubscriber;

        public P25InterconnectPrivatePtt(Tn9400Resource sourceResource) : base(PttTypes.Interconnect, sourceResource)
        {
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Interconnect", "1");
            // A call with no targeted subscriber simply omits "Target ID". The ID is rendered
            // relative to SourceSite.
            if (TargetedSubscriber != null)
            {
                fields.Add("Target ID", TargetedSubscriber.GetId(SourceSite));
            }
        }
    }
}
