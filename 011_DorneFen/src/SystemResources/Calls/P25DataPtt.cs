/*
 * Marks a PTT as a private radio data call by appending "Radio Data" and "Private" flags, both
 * "1", after the base fields.
 */
using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    using System.Collections.Specialized;

    [Serializable]
    public class P25DataPtt : P25BasePtt
    {
        public P25DataPtt(Tn9400Resource sourceResource) : base(PttTypes.Data, sourceResource)
        {
        }

        public override void GetFields(NameValueCollection fields)
        {
            // NameValueCollection.Add appends rather than replaces, so a key the base already
            // wrote would then hold both values.
            base.GetFields(fields);
            fields.Add("Radio Data", "1");
            fields.Add("Private", "1");
        }
    }
}
