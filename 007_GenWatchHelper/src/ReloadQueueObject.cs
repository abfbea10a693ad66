/*
 * Turns a reload request into one object that holds an action, a resource type and the identifiers
 * of the affected resource. A request arrives in one of two forms. A packet carries ACTION and
 * TYPE in its decoder fields and the dash-separated identifiers in its message. A string of the
 * form action|type|identifiers is parsed by SetValues. Both paths match names case-insensitively
 * onto the two enums, then split the identifier text on dashes and fill only the fields that the
 * resource type uses. Valid records whether parsing reached its end, and early returns leave it
 * false.
 */
using System;
using System.Text;
using GenWatchPacketClasses;
using System.Collections.Specialized;
using System.Data.SqlClient;

namespace GenWatchHelper
{
    public class ReloadQueueObject
    {
        /// <summary>
        /// Both parsers map each member's upper-cased name to that member, and any other action
        /// text becomes UNKNOWN.
        /// </summary>
        public enum ReloadAction { UNKNOWN, RELOAD, RELOADDONE, ADD, UPDATE, DELETE, RESYNC, RESYNC_DONE, IMPORT };

        /// <summary>
        /// UNKNOWN through STATUSSET take the implicit values 0 to 14, and the later members have
        /// fixed numbers, so 15 and 19 through 23 have no member. Adding two or more members before
        /// LOCATION would push an implicit value onto LOCATION's 16.
        /// </summary>
        public enum ResourceType
        {
            UNKNOWN,
            GENERIC,
            SYSTEM,
            UNITID,
            TALKGROUP,
            MULTIGROUP,
            ZONE,
            SITE,
            CHANNEL,
            TAG,
            ROOT,
            FLEET,
            SUBFLEET,
            MESSAGESET,
            STATUSSET,
            LOCATION = 16,
            AGENCY = 17,
            RESYNC = 18,
            SNMPSOURCE = 24
        };

        /// <summary>
        /// Stays at its default UNKNOWN (0) until a parser assigns it.
        /// </summary>
        public ReloadAction Action;
        public ResourceType Type;
        /// <summary>
        /// WacnId and SystemId are the first two dash pieces for every wacn/system-based type and
        /// stay empty for the single-number types such as TAG.
        /// </summary>
        public string WacnId = string.Empty;
        public string SystemId = string.Empty;
        public long UnitId;
        public long Talkgroup;
        public long MultigroupId;
        public int FleetId;
        public int SubfleetId;
        public int ZoneId;
        public int SiteId;
        public int ChannelKey;
        /// <summary>
        /// Set only for SNMPSOURCE, from the fifth dash piece. It is not initialised, so it stays
        /// null for other types, unlike the string fields that start empty.
        /// </summary>
        public string Address;
        public string OldTag = string.Empty;
        /// <summary>
        /// False by default. It is set true by the parameterless constructor and at the end of both
        /// parsing paths. Any early return leaves it false.
        /// </summary>
        public bool Valid;
        /// <summary>
        /// The raw dash-separated identifier text: the whole packet message, or only the third pipe
        /// piece in SetValues.
        /// </summary>
        public string PropertyString = string.Empty;
        /// <summary>
        /// TagUniq and the other *Uniq fields are each filled from the first dash piece, and only
        /// for their own resource type.
        /// </summary>
        public int TagUniq;
        public int StatusSetUniq;
        public int MessageSetUniq;
        public int AgencyUniq;
        public int LocationUniq;

        /// <summary>
        /// Starts as an empty collection so it is non-null before any parsing. The constructors
        /// then replace it.
        /// </summary>
        public NameValueCollection Fields = new NameValueCollection();

        #region Constructors

        /// <summary>
        /// Passes a new empty collection, so Fields is non-null after this constructor.
        /// </summary>
        public ReloadQueueObject(string propertyString)
        {
            SetValues(propertyString, new NameValueCollection());
        }

        /// <summary>
        /// Stores fields as given, so passing null leaves Fields null.
        /// </summary>
        public ReloadQueueObject(string propertyString, NameValueCollection fields)
        {
            SetValues(propertyString, fields);
        }

        /// <summary>
        /// Reads the action and type from the packet's decoder fields and the identifiers from its
        /// message. Fields and Valid are assigned only if none of the early returns is taken.
        /// </summary>
        public ReloadQueueObject(GenWatch3DataPacket apacket)
        {
            string ActionString;
            string TypeString;
            string[] PropertyArray;

            ActionString = GWCommon.GetArrayString("ACTION", apacket.Decoder.Fields);
            // ToUpper makes the match case-insensitive, so "add" and "Add" both become ADD.
            switch (ActionString.ToUpper())
            {
                case "ADD":
                    Action = ReloadAction.ADD;
                    break;

                case "DELETE":
                    Action = ReloadAction.DELETE;
                    break;

                case "RELOAD":
                    Action = ReloadAction.RELOAD;
                    break;

                case "RELOADDONE":
                    Action = ReloadAction.RELOADDONE;
                    break;

                case "UNKNOWN":
                    Action = ReloadAction.UNKNOWN;
                    break;

                case "UPDATE":
                    Action = ReloadAction.UPDATE;
                    break;

                case "RESYNC":
                    Action = ReloadAction.RESYNC;
                    break;

                case "RESYNC_DONE":
                    Action = ReloadAction.RESYNC_DONE;
                    break;

                case "IMPORT":
                    Action = ReloadAction.IMPORT;
                    break;

                // An unrecognised action returns at once, with Type still UNKNOWN and Valid false.
                // SetValues continues in this case instead.
                default:
                    Action = ReloadAction.UNKNOWN;
                    return;
            }

            TypeString = GWCommon.GetArrayString("TYPE", apacket.Decoder.Fields).ToUpper(); ;
            switch (TypeString)
            {
                // The packet path expects "ROOT" for the root type, while SetValues expects
                // "SYSTEMROOT".
                case "ROOT":
                    Type = ResourceType.ROOT;
                    break;

                case "CHANNEL":
                    Type = ResourceType.CHANNEL;
                    break;

                case "GENERIC":
                    Type = ResourceType.GENERIC;
                    break;

                case "SITE":
                    Type = ResourceType.SITE;
                    break;

                case "SYSTEM":
                    Type = ResourceType.SYSTEM;
                    break;

                case "TALKGROUP":
                    Type = ResourceType.TALKGROUP;
                    break;

                case "FLEET":
                    Type = ResourceType.FLEET;
                    break;

                case "SUBFLEET":
                    Type = ResourceType.SUBFLEET;
                    break;

                case "UNITID":
                    Type = ResourceType.UNITID;
                    break;

                case "ZONE":
                    Type = ResourceType.ZONE;
                    break;

                case "TAG":
                    Type = ResourceType.TAG;
                    break;

                case "STATUSSET":
                    Type = ResourceType.STATUSSET;
                    break;

                case "MESSAGESET":
                    Type = ResourceType.MESSAGESET;
                    break;

                case "LOCATION":
                    Type = ResourceType.LOCATION;
                    break;

                case "AGENCY":
                    Type = ResourceType.AGENCY;
                    break;

                case "MULTIGROUP":
                    Type = ResourceType.MULTIGROUP;
                    break;

                // A RESYNC type returns before identifiers, Fields or Valid are set, so the object
                // keeps Valid false.
                case "RESYNC":
                    Type = ResourceType.RESYNC;
                    return;

                case "SNMPSOURCE":
                    Type = ResourceType.SNMPSOURCE;
                    break;

                // An unrecognised type also returns with Valid false.
                default:
                    Type = ResourceType.UNKNOWN;
                    return;
            }

            PropertyString = apacket.Message;
            // A null or empty message skips identifier parsing entirely. The object then becomes
            // valid with only Action, Type and Fields set.
            if (!string.IsNullOrEmpty(PropertyString))
            {
                // Each type's case indexes a fixed number of pieces. Fewer pieces throw
                // IndexOutOfRangeException, and non-numeric or empty numeric pieces make Convert
                // throw FormatException. Example: TALKGROUP with message "10-20-300" gives WacnId
                // "10", SystemId "20" and Talkgroup 300.
                PropertyArray = PropertyString.Split("-".ToCharArray());

                switch (Type)
                {
                    case ResourceType.SYSTEM:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        break;

                    case ResourceType.UNITID:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        UnitId = Convert.ToInt64(PropertyArray[2]);
                        break;

                    case ResourceType.TALKGROUP:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        Talkgroup = Convert.ToInt64(PropertyArray[2]);
                        break;

                    case ResourceType.MULTIGROUP:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        MultigroupId = Convert.ToInt64(PropertyArray[2]);
                        break;

                    case ResourceType.FLEET:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        FleetId = Convert.ToInt32(PropertyArray[2]);
                        break;

                    case ResourceType.SUBFLEET:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        FleetId = Convert.ToInt32(PropertyArray[2]);
                        SubfleetId = Convert.ToInt32(PropertyArray[3]);
                        break;

                    case ResourceType.ZONE:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        ZoneId = Convert.ToInt32(PropertyArray[2]);
                        break;

                    case ResourceType.SITE:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        ZoneId = Convert.ToInt32(PropertyArray[2]);
                        SiteId = Convert.ToInt32(PropertyArray[3]);
                        break;

                    // Only this type tolerates empty zone or site pieces, replacing them with "0"
                    // because Convert.ToInt32 rejects an empty string. Example: "1-2--7-host"
                    // splits into ["1","2","","7","host"], giving ZoneId 0, SiteId 7 and Address
                    // "host". An address containing a dash would be cut at that dash.
                    case ResourceType.SNMPSOURCE:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        ZoneId = Convert.ToInt32((PropertyArray[2].Length == 0 ? "0" : PropertyArray[2]));
                        SiteId = Convert.ToInt32((PropertyArray[3].Length == 0 ? "0" : PropertyArray[3]));
                        Address = PropertyArray[4];
                        break;

                    case ResourceType.CHANNEL:
                        WacnId = PropertyArray[0];
                        SystemId = PropertyArray[1];
                        ZoneId = Convert.ToInt32(PropertyArray[2]);
                        SiteId = Convert.ToInt32(PropertyArray[3]);
                        ChannelKey = Convert.ToInt32(PropertyArray[4]);
                        break;

                    // The single-number types read only piece 0, so any further pieces are
                    // ignored.
                    case ResourceType.TAG:
                        TagUniq = Convert.ToInt32(PropertyArray[0]);
                        break;

                    case ResourceType.STATUSSET:
                        StatusSetUniq = Convert.ToInt32(PropertyArray[0]);
                        break;

                    case ResourceType.MESSAGESET:
                        MessageSetUniq = Convert.ToInt32(PropertyArray[0]);
                        break;

                    case ResourceType.LOCATION:
                        LocationUniq = Convert.ToInt32(PropertyArray[0]);
                        break;

                    case ResourceType.AGENCY:
                        AgencyUniq = Convert.ToInt32(PropertyArray[0]);
                        break;

                    // ROOT and GENERIC have no layout here, so a non-empty message for them
                    // returns before Fields and Valid are set.
                    default:
                        return;
                }
            }

            // Assigns the decoder's collection reference, so this object and the packet share one
            // collection instance.
            Fields = apacket.Decoder.Fields;

            Valid = true;
        }

        /// <summary>
        /// Leaves Action and Type at UNKNOWN and all identifiers at their defaults, yet marks the
        /// object valid for the caller to fill.
        /// </summary>
        public ReloadQueueObject()
        {
            Valid = true;
        }

        /// <summary>
        /// Parses "action|type|identifiers" and replaces Fields with the given collection before
        /// any parsing. Unlike the packet path, unknown actions and types do not stop parsing, and
        /// only a RESYNC type returns early.
        /// </summary>
        private void SetValues(string propertyString, NameValueCollection fields)
        {
            string[] propertyArray;
            string[] PropertyStringArray;

            Fields = fields;
            // Needs at least three pipe pieces, or two for IMPORT; fewer throw
            // IndexOutOfRangeException. Example: "UPDATE|SITE|1-2-3-4" gives Action UPDATE, Type
            // SITE, WacnId "1", SystemId "2", ZoneId 3 and SiteId 4.
            propertyArray = propertyString.Split("|".ToCharArray());

            switch (propertyArray[0].ToUpper())
            {
                case "ADD":
                    Action = ReloadAction.ADD;
                    break;

                case "DELETE":
                    Action = ReloadAction.DELETE;
                    break;

                case "RELOAD":
                    Action = ReloadAction.RELOAD;
                    break;

                case "RELOADDONE":
                    Action = ReloadAction.RELOADDONE;
                    break;

                case "UNKNOWN":
                    Action = ReloadAction.UNKNOWN;
                    break;

                case "UPDATE":
                    Action = ReloadAction.UPDATE;
                    break;

                case "RESYNC":
                    Action = ReloadAction.RESYNC;
                    break;

                case "RESYNC_DONE":
                    Action = ReloadAction.RESYNC_DONE;
                    break;

                case "IMPORT":
                    Action = ReloadAction.IMPORT;
                    break;

                // Parsing continues after an unknown action, so the object can still end up valid.
                default:
                    Action = ReloadAction.UNKNOWN;
                    break;
            }

            switch (propertyArray[1].ToUpper())
            {
                // The root type is named "SYSTEMROOT" in this format, while a plain "ROOT" here
                // falls to UNKNOWN.
                case "SYSTEMROOT":
                    Type = ResourceType.ROOT;
                    break;

                case "CHANNEL":
                    Type = ResourceType.CHANNEL;
                    break;

                case "GENERIC":
                    Type = ResourceType.GENERIC;
                    break;

                case "SITE":
                    Type = ResourceType.SITE;
                    break;

                case "SYSTEM":
                    Type = ResourceType.SYSTEM;
                    break;

                case "TALKGROUP":
                    Type = ResourceType.TALKGROUP;
                    break;

                case "MULTIGROUP":
                    Type = ResourceType.MULTIGROUP;
                    break;

                case "FLEET":
                    Type = ResourceType.FLEET;
                    break;

                case "SUBFLEET":
                    Type = ResourceType.SUBFLEET;
                    break;

                case "UNITID":
                    Type = ResourceType.UNITID;
                    break;

                case "ZONE":
                    Type = ResourceType.ZONE;
                    break;

                case "TAG":
                    Type = ResourceType.TAG;
                    break;

                case "STATUSSET":
                    Type = ResourceType.STATUSSET;
                    break;

                case "MESSAGESET":
                    Type = ResourceType.MESSAGESET;
                    break;

                case "LOCATION":
                    Type = ResourceType.LOCATION;
                    break;

                case "AGENCY":
                    Type = ResourceType.AGENCY;
                    break;

                // Returns before PropertyString and Valid are set, so a RESYNC object from this
                // path keeps Valid false and an empty PropertyString.
                case "RESYNC":
                    Type = ResourceType.RESYNC;
                    return;

                case "SNMPSOURCE":
                    Type = ResourceType.SNMPSOURCE;
                    break;

                // An unknown type still goes on to store PropertyString and set Valid.
                default:
                    Type = ResourceType.UNKNOWN;
                    break;
            }

            // IMPORT never reads a third piece, so PropertyString stays empty and "IMPORT|TAG"
            // alone is enough.
            if (Action != ReloadAction.IMPORT)
            {
                PropertyString = propertyArray[2];
                if (!string.IsNullOrEmpty(PropertyString))
                {
                    // Uses the same per-type piece layouts and exceptions as the packet path.
                    PropertyStringArray = propertyArray[2].Split("-".ToCharArray());

                    // Types with no case here (UNKNOWN, GENERIC, ROOT) leave every identifier at
                    // its default and still reach Valid = true.
                    switch (Type)
                    {
                        case ResourceType.SYSTEM:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            break;

                        case ResourceType.UNITID:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            UnitId = Convert.ToInt64(PropertyStringArray[2]);
                            break;

                        case ResourceType.TALKGROUP:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            Talkgroup = Convert.ToInt64(PropertyStringArray[2]);
                            break;

                        case ResourceType.MULTIGROUP:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            MultigroupId = Convert.ToInt64(PropertyStringArray[2]);
                            break;

                        case ResourceType.FLEET:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            FleetId = Convert.ToInt32(PropertyStringArray[2]);
                            break;

                        case ResourceType.SUBFLEET:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            FleetId = Convert.ToInt32(PropertyStringArray[2]);
                            SubfleetId = Convert.ToInt32(PropertyStringArray[3]);
                            break;

                        case ResourceType.ZONE:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            ZoneId = Convert.ToInt32(PropertyStringArray[2]);
                            break;

                        case ResourceType.SITE:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            ZoneId = Convert.ToInt32(PropertyStringArray[2]);
                            SiteId = Convert.ToInt32(PropertyStringArray[3]);
                            break;

                        case ResourceType.SNMPSOURCE:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            ZoneId = Convert.ToInt32((PropertyStringArray[2].Length == 0 ? "0" : PropertyStringArray[2]));
                            SiteId = Convert.ToInt32((PropertyStringArray[3].Length == 0 ? "0" : PropertyStringArray[3]));
                            Address = PropertyStringArray[4];
                            break;

                        case ResourceType.CHANNEL:
                            WacnId = PropertyStringArray[0];
                            SystemId = PropertyStringArray[1];
                            ZoneId = Convert.ToInt32(PropertyStringArray[2]);
                            SiteId = Convert.ToInt32(PropertyStringArray[3]);
                            ChannelKey = Convert.ToInt32(PropertyStringArray[4]);
                            break;

                        case ResourceType.TAG:
                            TagUniq = Convert.ToInt32(PropertyStringArray[0]);
                            break;

                        case ResourceType.MESSAGESET:
                            MessageSetUniq = Convert.ToInt32(PropertyStringArray[0]);
                            break;

                        case ResourceType.STATUSSET:
                            StatusSetUniq = Convert.ToInt32(PropertyStringArray[0]);
                            break;

                        case ResourceType.LOCATION:
                            LocationUniq = Convert.ToInt32(PropertyStringArray[0]);
                            break;

                        case ResourceType.AGENCY:
                            AgencyUniq = Convert.ToInt32(PropertyStringArray[0]);
                            break;
                    }
                }
            }
            Valid = true;
        }

        #endregion
    }
}
