/*
 * Represents a private unit-to-unit PTT, which reports a "Private" flag plus a target ID when a
 * targeted subscriber is set.
 */
using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    using System.Collections.Specialized;

    [Serializable]
    public class P25UnitToUnitPtt : P25BasePtt
    {
        public P25Subscriber TargetedSubscriber;

        public P25UnitToUnitPtt(Tn9400Resource sourceResource) : base(PttTypes.UnitToUnit, sourceResource)
        {
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);
            fields.Add("Private", "1");
            if (TargetedSubscriber != null)
            {
                // The ID is formatted relative to SourceSite. A null target just leaves the key
                // out.
                fields.Add("Target ID", TargetedSubscriber.GetId(SourceSite));
            }
        }
    }
}
