/*
 * Carries a resource change notification: the action taken, the kind of resource, and the key
 * values that identify it. The three-argument constructor maps the operation and resource words
 * onto the enums, with anything unmatched falling to Unknown. It then hands the positional key
 * strings to FillKeys, which reads as many of them as the resolved resource type needs. FillKeys
 * switches on the resource field, so the resource must be resolved before it runs.
 */
using System;
using System.Windows.Forms;


namespace GenWatchHelper.Resources
{

    public class ResourceEventArgs : EventArgs
    {

        #region "Enums"

        public enum ResourceActions
        {
            Add,
            Update,
            Delete,
            Import,
            Unknown
        }

        public enum ResourceTypes
        {
            Wacn,
            System,
            Zone,
            Site,
            Channel,
            RadioId,
            Talkgroup,
            Multigroup,
            /// <summary>
            /// Unknown is pinned to 9, while Multigroup is 7 by position, so the value 8 has no
            /// name.
            /// </summary>
            Unknown = 9
        }

        #endregion


        #region "Members"

        private ResourceActions action;
        private ResourceTypes resource;
        /// <summary>
        /// Filled by FillKeys according to the resource type; key fields that the type does not use
        /// are left as they were.
        /// </summary>
        private ResourceKeys keys;

        #endregion


        #region "Properties"

        public ResourceActions Action
        {
            get
            {
                return this.action;
            }
            set
            {
                this.action = value;
            }
        }

        public ResourceTypes Resource
        {
            get
            {
                return this.resource;
            }
            set
            {
                this.resource = value;
            }
        }

        public ResourceKeys Keys
        {
            get
            {
                return this.keys;
            }
            set
            {
                this.keys = value;
            }
        }

        #endregion


        #region "Constructor"

        public ResourceEventArgs()
            : base()
        {
        }

        /// <summary>
        /// Both words are checked with GWCommon.StringCompare against fixed upper-case names in
        /// order, and the first match wins. For example, "DELETE", "TALKGROUP", {"1","2","500"}
        /// gives Delete, Talkgroup, WacnId "1", SystemId "2" and TalkgroupId 500.
        /// </summary>
        public ResourceEventArgs(string pOperation, string pResource, string[] pKey)
            : this()
        {
            if (GWCommon.StringCompare(pOperation, "ADD"))
                this.action = ResourceActions.Add;
            else if (GWCommon.StringCompare(pOperation, "UPDATE"))
                this.action = ResourceActions.Update;
            else if (GWCommon.StringCompare(pOperation, "DELETE"))
                this.action = ResourceActions.Delete;
            else if (GWCommon.StringCompare(pOperation, "IMPORT"))
                this.action = ResourceActions.Import;
            else
                this.action = ResourceActions.Unknown;

            if (GWCommon.StringCompare(pResource, "WACN"))
                this.resource = ResourceTypes.Wacn;
            else if (GWCommon.StringCompare(pResource, "SYSTEM"))
                this.resource = ResourceTypes.System;
            else if (GWCommon.StringCompare(pResource, "ZONE"))
                this.resource = ResourceTypes.Zone;
            else if (GWCommon.StringCompare(pResource, "SITE"))
                this.resource = ResourceTypes.Site;
            else if (GWCommon.StringCompare(pResource, "CHANNEL"))
                this.resource = ResourceTypes.Channel;
            else if (GWCommon.StringCompare(pResource, "UNITID"))
                this.resource = ResourceTypes.RadioId;
            else if (GWCommon.StringCompare(pResource, "TALKGROUP"))
                this.resource = ResourceTypes.Talkgroup;
            else if (GWCommon.StringCompare(pResource, "MULTIGROUP"))
                this.resource = ResourceTypes.Multigroup;
            else
                this.resource = ResourceTypes.Unknown;

            // Must come after the resource mapping above, because FillKeys chooses which keys to
            // read from the resolved resource.
            FillKeys(pKey);
        }

        /// <summary>
        /// pKey is positional along the hierarchy: WACN, system, then zone or ID, site, channel
        /// key. Wacn needs 1 entry, System 2, Zone/RadioId/Talkgroup/Multigroup 3, Site 4 and
        /// Channel 5; a shorter array throws IndexOutOfRangeException. Unknown reads nothing.
        /// </summary>
        private void FillKeys(string[] pKey)
        {
            switch (resource)
            {
                case ResourceTypes.Wacn:
                    this.keys.WacnId = pKey[0];
                    break;
                case ResourceTypes.System:
                case ResourceTypes.Zone:
                case ResourceTypes.Site:
                case ResourceTypes.Channel:
                case ResourceTypes.RadioId:
                case ResourceTypes.Talkgroup:
                case ResourceTypes.Multigroup:
                    this.keys.WacnId = pKey[0];
                    this.keys.SystemId = pKey[1];

                    // System has no case here, so only its WACN and system IDs are set; Multigroup
                    // stores its number in TalkgroupId.
                    switch (resource)
                    {
                        case ResourceTypes.Talkgroup:
                            this.keys.TalkgroupId = Convert.ToInt64(pKey[2]);
                            break;
                        case ResourceTypes.Multigroup:
                            this.keys.TalkgroupId = Convert.ToInt64(pKey[2]);
                            break;
                        case ResourceTypes.RadioId:
                            this.keys.RadioId = Convert.ToInt64(pKey[2]);
                            break;
                        case ResourceTypes.Zone:
                        case ResourceTypes.Site:
                        case ResourceTypes.Channel:
                            this.keys.ZoneId = Convert.ToInt32(pKey[2]);

                            // Site and Channel share the zone step and then add the site ID at
                            // index 3; only Channel goes on to read index 4.
                            if (resource == ResourceTypes.Site ||
                                resource == ResourceTypes.Channel)
                            {
                                this.keys.SiteId = Convert.ToInt32(pKey[3]);

                                if (resource == ResourceTypes.Channel)
                                {
                                    this.keys.ChannelKey = Convert.ToInt32(pKey[4]);
                                }
                            }
                            break;
                    }
                    break;
            }
        }

        #endregion
    }
}
