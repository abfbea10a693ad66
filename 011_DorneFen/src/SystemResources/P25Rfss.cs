/*
 * Models the RFSS and site levels of the resource tree: a system owns RFSSs, each RFSS owns sites,
 * and each site owns channel identifiers. Each level builds its child list in its constructor and
 * forwards that list's add-or-load and delete events to its own handlers. This lets an event from
 * a channel slot climb through every level.
 */
using System;

namespace DorneFen.SystemResources
{
    [Serializable()]
    public class P25Rfss : P25BaseResource
    {
        public P25System ParentSystem;
        public int Id;
        [NonSerialized()]
        public P25SiteList Sites;

        public P25Rfss(P25System parentSystem, int uniq, int id)
        {
            ParentSystem = parentSystem;
            Uniq = uniq;
            Id = id;
            Sites = new P25SiteList(this);
            Sites.OnAddOrLoadResource += (s, e) => AddOrLoadResource(e.Resource);
            Sites.OnDeleteResource += (s, e) => DeleteResource(e);
        }
    }

    [Serializable()]
    public class P25RfssList : P25ResourceList<int, P25Rfss>
    {
        public P25System ParentSystem;

        public P25RfssList(P25System parentSystem)
        {
            ParentSystem = parentSystem;
        }

        protected override P25Rfss Create(int id)
        {
            // New RFSSs are created with uniq 0 under this list's system.
            return new P25Rfss(ParentSystem, 0, id);
        }
    }

    [Serializable()]
    public class P25Site : P25BaseResource
    {
        public P25Rfss ParentRfss;
        public int Id;
        [NonSerialized()]
        public P25ChannelIdentifierList ChannelIdentifiers;

        public P25Site(P25Rfss parentRfss, int uniq, int id)
        {
            ParentRfss = parentRfss;
            Uniq = uniq;
            Id = id;
            ChannelIdentifiers = new P25ChannelIdentifierList(this);
            ChannelIdentifiers.OnAddOrLoadResource += (s, e) => AddOrLoadResource(e.Resource);
            ChannelIdentifiers.OnDeleteResource += (s, e) => DeleteResource(e);
        }
    }
}
