/*
 * Represents a group interconnect PTT call. It reuses the base PTT field output and then adds
 * interconnect and group flags, plus the talkgroup id when a group is assigned.
 */
using System;
using System.Collections.Specialized;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;

namespace DorneFen.SystemResources.Calls
{
    [Serializable]
    public class P25InterconnectGroupPtt : P25BasePtt
    {
        public P25Group Group;

        public P25InterconnectGroupPtt(Tn9400Resource sourceResource)
            : base(PttTypes.GroupInterconnect, sourceResource)
        {            
        }

        public override void GetFields(NameValueCollection fields)
        {
            base.GetFields(fields);

            // These keys are added after the base fields. NameValueCollection.Add appends a value
            // to an existing key rather than replacing it.
            fields.Add("Interconnect", "1");

            fields.Add("Group", "1");
            // If no group is found, this will handle the "Unknown" Talkgroup option
            if (Group != null)
                fields.Add("Talkgroup", Group.GetId(SourceSite));
        }
    }
}
