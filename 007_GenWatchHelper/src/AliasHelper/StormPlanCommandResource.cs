/*
 * Holds one command of a storm plan (command type, talkgroup, failsoft channel, priority,
 * description and a set of unit IDs) and moves it between memory, the database and name/value
 * lists. When IsModuleInstance is true, Add and Update write the command row and then rewrite its
 * unit-ID rows through UpdateCommandIds; otherwise they only set PendingState. Reload and the
 * static LoadList read view rows and resolve each reference by looking up a string key in
 * hashtables, either requested through OnRequestList or passed in. Module instances build those
 * keys from dash-joined identifiers; other instances use Uniq values. Handlers attached in the
 * reference setters clear or cascade when a referenced resource raises OnDeleted.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Text;
using Genesis.Database;
using GenWatchHelper.GwDatabase;

namespace GenWatchHelper.AliasHelper
{
    /// <summary>
    /// The base constructor call fixes the resource type as StormplanCommand; Uniq stays 0 until
    /// Add stores the inserted key.
    /// </summary>
    public class StormPlanCommandResource : ResourceBase
    {
        /// <summary>
        /// Owning plan; its site/zone/system/WACN chain supplies the key prefix for unit IDs in
        /// ReloadCommandIds and the parent objects for placeholders in LoadList.
        /// </summary>
        private StormPlanResource mMyStormPlan = null;
        private string mName = string.Empty;
        private string mDescription = string.Empty;
        private GWEnumerations.MotorolaStormPlanRadioCommandTypes mCommandType;
        /// <summary>
        /// Null until assigned; the load paths put a placeholder with Uniq 0 here when there is no
        /// talkgroup, so Add and Update can read MyTalkgroup.Uniq and send 0.
        /// </summary>
        private TalkgroupResource mMyTalkgroup = null;
        private ChannelResource mMyChannel = null;
        private int mPriority = 0;

        public StormPlanResource MyStormPlan
        {
            get { return mMyStormPlan; }
            // Unhooks from the previous plan before replacing it, so deleting a plan this command
            // no longer belongs to does not delete the command. Only module instances with a
            // nonzero Uniq are watched, so placeholders never trigger the cascade. For module
            // instances the new value must be non-null, because its Uniq is read directly.
            set
            {
                if (IsModuleInstance && mMyStormPlan != null && mMyStormPlan.Uniq != 0)
                {
                    mMyStormPlan.OnDeleted -= new OnDeletedEvent(MyStormPlan_OnDeleted);
                }

                mMyStormPlan = value;

                if (IsModuleInstance && mMyStormPlan.Uniq != 0)
                {
                    mMyStormPlan.OnDeleted += new OnDeletedEvent(MyStormPlan_OnDeleted);
                }
            }
        }

        public string Name
        {
            get { return (mName); }
            set
            {
                mName = value;
            }
        }

        public string Description
        {
            get { return (mDescription); }
            set
            {
                mDescription = value;
            }
        }

        public GWEnumerations.MotorolaStormPlanRadioCommandTypes CommandType
        {
            get { return mCommandType; }
            set
            {
                mCommandType = value;
            }
        }

        public TalkgroupResource MyTalkgroup
        {
            get
            { return mMyTalkgroup; }
            // Same unhook-then-hook order as MyStormPlan: a replaced talkgroup no longer resets
            // this command when it is deleted, and placeholders with Uniq 0 get no handler.
            set
            {
                if (IsModuleInstance && mMyTalkgroup != null && mMyTalkgroup.Uniq != 0)
                {
                    mMyTalkgroup.OnDeleted -= new OnDeletedEvent(MyTalkgroup_OnDeleted);
                }

                mMyTalkgroup = value;

                if (IsModuleInstance && mMyTalkgroup.Uniq != 0)
                {
                    mMyTalkgroup.OnDeleted += new OnDeletedEvent(MyTalkgroup_OnDeleted);
                }
            }
        }

        public ChannelResource MyChannel
        {
            get
            { return mMyChannel; }
            // Same pattern for the failsoft channel; the handler installs a placeholder channel
            // when the referenced one is deleted.
            set
            {
                if (IsModuleInstance && mMyChannel != null && mMyChannel.Uniq != 0)
                {
                    mMyChannel.OnDeleted -= new OnDeletedEvent(MyChannel_OnDeleted);
                }

                mMyChannel = value;

                if (IsModuleInstance && mMyChannel.Uniq != 0)
                {
                    mMyChannel.OnDeleted += new OnDeletedEvent(MyChannel_OnDeleted);
                }
            }
        }

        public int Priority
        {
            get { return mPriority; }
            set
            {
                mPriority = value;
            }
        }

        /// <summary>
        /// Maps a key to a UnitIdResource. Module instances use "WACN-system-unit" strings and
        /// other instances use the IdUniq string, so the keys depend on IsModuleInstance. The field
        /// is public and is replaced wholesale by ReloadCommandIds and SetPropertyValues.
        /// </summary>
        public Hashtable MyCommandIds = new Hashtable();



        /// <summary>
        /// Assigns the plan through the property so the OnDeleted subscription is set up; talkgroup
        /// and channel stay null and must be set before Add, Update or GetPropertyValuesList.
        /// </summary>
        public StormPlanCommandResource(bool isModuleInstance, int uniq, string description, StormPlanResource myStormPlan)
            : base(isModuleInstance, ResourceTypes.StormplanCommand, uniq)
        {
            MyStormPlan = myStormPlan;
            Description = description;
        }

        /// <summary>
        /// On success OnAdded fires for both kinds of instance, but only module instances reach the
        /// database.
        /// </summary>
        public override bool Add(string windowsPrincipal)
        {
            if (!Validate_Add())
            {
                return (false);
            }

            if (IsModuleInstance)
            {
                // Inserts the command row and reads back the new key as a scalar; the plan,
                // talkgroup and channel must all be non-null here.
                object newUniq = Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.StormPlan.Commands.Insert(MyStormPlan.Uniq,
                                                                         (int)CommandType,
                                                                         MyTalkgroup.Uniq,
                                                                         MyChannel.Uniq,
                                                                         Description,
                                                                         Priority), windowsPrincipal);
                // A null scalar and a returned 0 are both treated as a failed insert and leave
                // Uniq at 0.
                if (newUniq == null)
                {
                    Uniq = 0;
                }
                else
                {
                    Uniq = Convert.ToInt32(newUniq);
                }

                if (Uniq == 0)
                {
                    return (false);
                }

                // If the row was inserted but the ID rows fail, false is returned while Uniq
                // already holds the new key and OnAdded is not raised.
                if(!UpdateCommandIds(windowsPrincipal))
                {
                    return (false);
                }
            }
            else
            {
                PendingState = PendingStates.PendingAdd;
            }

            if (OnAdded != null)
            {
                OnAdded(this, windowsPrincipal);
            }
            return (true);
        }

        /// <summary>
        /// A write that affects no rows counts as failure. Like Add, it then replaces the unit-ID
        /// rows, and OnUpdated fires only after both steps succeed.
        /// </summary>
        public override bool Update(string windowsPrincipal)
        {
            if (!Validate_Update())
            {
                return (false);
            }

            if (IsModuleInstance)
            {
                if (Database.ExecuteNonQueryAs(GwDatabase.Procedures.Resources.StormPlan.Commands.Update(Uniq,
                                                         (int)CommandType,
                                                         MyTalkgroup.Uniq,
                                                         MyChannel.Uniq,
                                                         Description,
                                                         Priority), windowsPrincipal) <= 0)
                {
                    return (false);
                }

                if (!UpdateCommandIds(windowsPrincipal))
                {
                    return (false);
                }
            }
            else
            {
                PendingState = PendingStates.PendingUpdate;
            }

            if (OnUpdated != null)
            {
                OnUpdated(this, windowsPrincipal);
            }
            return (true);
        }

        /// <summary>
        /// Replaces the stored ID set instead of merging it: first every ID row for this command is
        /// deleted, then one insert per map entry is sent in a single batch. The delete's row count
        /// is ignored, so a command that had no ID rows does not fail.
        /// </summary>
        private bool UpdateCommandIds(string windowsPrincipal)
        {
            Database.ExecuteNonQueryAs(GwDatabase.Procedures.Resources.StormPlan.CommandIds.DeleteByCommandKey(Uniq), windowsPrincipal);

            // Copies the keys so they can be walked by index; each value is cast to UnitIdResource
            // and contributes its Id and Uniq.
            ArrayList commandIdKeys = new ArrayList(MyCommandIds.Keys);
            ParamStatementBatch commandIdBatch = new ParamStatementBatch();
            for (int i = 0; i < commandIdKeys.Count; i++)
            {
                UnitIdResource unitIdResource = (UnitIdResource)MyCommandIds[commandIdKeys[i]];
                commandIdBatch.AddToBatch(GwDatabase.Procedures.Resources.StormPlan.CommandIds.Insert(Uniq, unitIdResource.Id, unitIdResource.Uniq));
            }
            // An empty map succeeds without running the batch. Otherwise the batch must affect at
            // least one row; for example, three IDs send three inserts in one statement.
            return commandIdKeys.Count == 0 || Database.ExecuteNonQueryAs(commandIdBatch.ToString(), windowsPrincipal) > 0;
        }

        /// <summary>
        /// With batchQuery the delete statement is only handed back through sql for the caller to
        /// run, and OnDeleted still fires. Silent or non-module instances skip the database
        /// entirely but also raise OnDeleted.
        /// </summary>
        public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
        {
            if (!Validate_Delete())
            {
                return (false);
            }

            if (IsModuleInstance && !Silent)
            {
                StringBuilder sqlStringbuilder = new StringBuilder(GwDatabase.Procedures.Resources.StormPlan.Commands.Delete(Uniq));
                if (batchQuery)
                {
                    sql = sqlStringbuilder.ToString();
                }
                else
                {
                    if (Database.ExecuteNonQueryAs(sqlStringbuilder.ToString(), windowsPrincipal) <= 0)
                    {
                        return false;
                    }
                }
            }


            if (OnDeleted != null)
            {
                OnDeleted(this, windowsPrincipal);
            }
            return (true);
        }

        /// <summary>
        /// Rebuilds this command from its full view row, keyed by Uniq, using lookup tables filled
        /// by the OnRequestList handler. Each missing reference returns false, and fields assigned
        /// before that point keep their new values. The unit IDs are reloaded last.
        /// </summary>
        public override bool Reload()
        {
            if (OnRequestList == null)
            {
                return (false);
            }

            Hashtable htStormplans = new Hashtable();
            Hashtable htTalkgroups = new Hashtable();
            Hashtable htIds = new Hashtable();
            Hashtable htChannels = new Hashtable();

            OnRequestList(ResourceTypes.Stormplan, ref htStormplans);
            OnRequestList(ResourceTypes.Talkgroup, ref htTalkgroups);
            OnRequestList(ResourceTypes.Channel, ref htChannels);
            OnRequestList(ResourceTypes.UnitId, ref htIds);

            // A null reader is treated as failure without reading anything.
            SqlDataReader dr = Database.ExecuteReader(GwDatabase.Views.Resources.StormPlan.Commands.FullByKey(Uniq));
            
            if (dr == null)
            {
                return (false);
            }

            if (dr.Read())
            {
                string key = string.Empty;

                // Storm Plan
                key = Convert.ToInt32(dr["StormPlanUniq"]).ToString();
                // Storm plans are always keyed by their Uniq string, whatever IsModuleInstance is.
                if (htStormplans.Contains(key))
                {
                    MyStormPlan = (StormPlanResource)htStormplans[key];
                }
                else
                {
                    dr.Dispose();
                    return (false);
                }

                // Command Type
                CommandType = (GWEnumerations.MotorolaStormPlanRadioCommandTypes)Convert.ToInt32(dr["Type"]);

                // Talkgroup
                if (Convert.ToInt32(dr["TalkgroupUniq"]) == 0)
                {
                    // A TalkgroupUniq of 0 means no talkgroup; a placeholder with Uniq 0 and an
                    // empty system and WACN chain stands in, so later code can still read its
                    // Uniq.
                    MyTalkgroup = new TalkgroupResource(TalkgroupResource.GroupTypes.TALKGROUP, false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)));
                }
                else
                {
                    if (IsModuleInstance)
                    {
                        // Module instances match talkgroups by a dash-joined key; for example
                        // WacnId 1, SystemId 2 and TalkgroupId 100 give "1-2-100".
                        key = Convert.ToString(dr["WacnId"]) + "-" +
                              Convert.ToString(dr["SystemId"]) + "-" +
                              Convert.ToString(dr["TalkgroupId"]);
                    }
                    else
                    {
                        key = Convert.ToInt32(dr["TalkgroupUniq"]).ToString();
                    }

                    if (htTalkgroups.Contains(key))
                    {
                        MyTalkgroup = (TalkgroupResource)htTalkgroups[key];
                    }
                    else
                    {
                        // If the key is not a plain talkgroup, the handler is asked for the
                        // multigroup list into the same table, and the lookup is retried once
                        // before giving up.
                        OnRequestList(ResourceTypes.Multigroup, ref htTalkgroups);
                        if (htTalkgroups.Contains(key))
                        {
                            MyTalkgroup = (TalkgroupResource)htTalkgroups[key];
                        }
                        else
                        {
                            dr.Dispose();
                            return (false);
                        }
                    }
                }

                // Channel
                if (Convert.ToInt32(dr["FailsoftChannelUniq"]) == 0)
                {
                    // A FailsoftChannelUniq of 0 gets a placeholder channel whose whole
                    // site/zone/system/WACN chain is zeroed.
                    MyChannel = new ChannelResource(false, 0, 0, 0, new SiteResource(false, 0, 0, new ZoneResource(false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)))));
                }
                else
                {
                    if (IsModuleInstance)
                    {
                        // Channel keys have five parts; for example WACN 1, system 2, zone 3, site
                        // 4 and channel key 5 give "1-2-3-4-5".
                        key = Convert.ToString(dr["WacnId"]) + "-" +
                              Convert.ToString(dr["SystemId"]) + "-" +
                              Convert.ToString(dr["ZoneId"]) + "-" +
                              Convert.ToString(dr["SiteId"]) + "-" +
                              Convert.ToString(dr["ChannelKey"]);
                    }
                    else
                    {
                        key = Convert.ToInt32(dr["FailsoftChannelUniq"]).ToString();
                    }

                    if (htChannels.Contains(key))
                    {
                        MyChannel = (ChannelResource)htChannels[key];
                    }
                    else
                    {
                        dr.Dispose();
                        return (false);
                    }
                }

                // Priority
                Priority = Convert.ToInt32(dr["Priority"]);

                // Description
                Description = Convert.ToString(dr["Description"]);
            }
            else
            {
                // No row exists for this Uniq.
                dr.Dispose();
                return (false);
            }

            dr.Dispose();
            // Runs after the reader is disposed and after MyStormPlan is set, because module
            // instances build the unit-ID keys from the plan's chain.
            return ReloadCommandIds(htIds);
        }

        /// <summary>
        /// Intentionally empty, so no event subscriptions are removed here.
        /// </summary>
        public override void Dispose()
        {
        }

        /// <summary>
        /// Detaches the handlers from the current IDs before clearing, so repeated reloads do not
        /// attach the handler twice. Then it reads this command's ID rows and keeps only those
        /// found in htIds; unmatched rows are skipped silently. It returns false only when the
        /// reader is null.
        /// </summary>
        public bool ReloadCommandIds(Hashtable htIds)
        {
            foreach (UnitIdResource unitId in MyCommandIds.Values)
            {
                unitId.OnDeleted -= new OnDeletedEvent(MyCommandId_OnDeleted);
            }
            MyCommandIds.Clear();

            SqlDataReader dr = Database.ExecuteReader(GwDatabase.Views.Resources.StormPlan.CommandIds.FullByStormPlanKey(Uniq));
            if (dr == null)
            {
                return (false);
            }

            string key = string.Empty;
            while (dr.Read())
            {
                if (IsModuleInstance)
                {
                    // Module keys combine the plan's WACN and system with the row's UnitId; for
                    // example WACN 1, system 2 and UnitId 5001 give "1-2-5001".
                    key = MyStormPlan.MySite.MyZone.MySystem.MyWACN.WACNId + "-" +
                                  MyStormPlan.MySite.MyZone.MySystem.SystemId + "-" +
                                  Convert.ToString(dr["UnitId"]);

                    if (htIds.Contains(key))
                    {
                        UnitIdResource tmpUnitId = (UnitIdResource)htIds[key];
                        tmpUnitId.OnDeleted += new OnDeletedEvent(MyCommandId_OnDeleted);
                        // Only module instances subscribe, so only they drop an ID when it is
                        // deleted. Two rows giving the same key make Hashtable.Add throw
                        // ArgumentException.
                        MyCommandIds.Add(key, (UnitIdResource)htIds[key]);
                    }
                }
                else
                {
                    // Non-module instances key by the IdUniq column and attach no OnDeleted
                    // handler.
                    key = Convert.ToString(dr["IdUniq"]);
                    if (htIds.Contains(key))
                    {
                        MyCommandIds.Add(key, (UnitIdResource)htIds[key]);
                    }
                }
            }
            dr.Dispose();

            return (true);
        }

        /// <summary>
        /// No checks are made, so every Add, Update and Delete passes validation.
        /// </summary>
        public override bool Validate_Add()
        {
            return (true);
        }

        public override bool Validate_Update()
        {
            return (true);
        }

        public override bool Validate_Delete()
        {
            return (true);
        }

        /// <summary>
        /// Identifies the command by its Uniq alone, for example "42".
        /// </summary>
        public override string GetResourceKeyString()
        {
            return (Uniq.ToString());
        }

        public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
        {
            return (RootNodeResource.RootNodeTypes.UNKNOWN);
        }

        /// <summary>
        /// Both the Uniq and the resource-key form of the talkgroup, channel and IDs are written,
        /// so SetPropertyValues can pick whichever form matches its own IsModuleInstance. The plan,
        /// talkgroup and channel must be non-null.
        /// </summary>
        public override bool GetPropertyValuesList(ref NameValueCollection list)
        {
            base.GetPropertyValuesList(ref list);
            list.Add("STORMPLANUNIQ", Convert.ToString(MyStormPlan.Uniq));
            list.Add("COMMANDTYPE", Convert.ToString((int)CommandType));
            list.Add("TALKGROUPUNIQ", Convert.ToString(MyTalkgroup.Uniq));
            list.Add("TALKGROUPKEY", MyTalkgroup.GetResourceKeyString());
            list.Add("CHANNELUNIQ", Convert.ToString(MyChannel.Uniq));
            list.Add("CHANNELKEY", MyChannel.GetResourceKeyString());
            list.Add("DESCRIPTION", Description);
            list.Add("PRIORITY", Convert.ToString(Priority));

            StringBuilder uniqIdString = new StringBuilder();
            StringBuilder keyIdString = new StringBuilder();
            ArrayList commandIdKeys = new ArrayList(MyCommandIds.Keys);
            // Builds two comma-separated lists in the same loop, so position n in each refers to
            // the same unit ID; for example Uniqs 7 and 9 give "7,9". The order follows Hashtable
            // enumeration.
            for (int i = 0; i < commandIdKeys.Count; i++)
            {
                UnitIdResource unitIdResource = (UnitIdResource) MyCommandIds[commandIdKeys[i]];
                // The first element is detected by the Uniq list being empty, which works because
                // a number never formats as an empty string.
                if (uniqIdString.Length == 0)
                {
                    uniqIdString.Append(unitIdResource.Uniq.ToString());
                    keyIdString.Append(unitIdResource.GetResourceKeyString());
                }
                else
                {
                    uniqIdString.Append("," + unitIdResource.Uniq);
                    keyIdString.Append("," + unitIdResource.GetResourceKeyString());
                }
            }
            list.Add("COMMANDIDS", uniqIdString.ToString());
            list.Add("COMMANDIDKEYS", keyIdString.ToString());

            return (true);
        }

        /// <summary>
        /// The four lookup tables are requested before the base values are applied. An unknown
        /// storm plan aborts with false, but an unknown talkgroup or channel silently becomes a
        /// placeholder. Module instances then persist the result through Update.
        /// </summary>
        public override bool SetPropertyValues(NameValueCollection list)
        {
            if (OnRequestList == null)
            {
                return (false);
            }

            Hashtable htStormplans = new Hashtable();
            OnRequestList(ResourceTypes.Stormplan, ref htStormplans);

            Hashtable htTalkgroups = new Hashtable();
            OnRequestList(ResourceTypes.Talkgroup, ref htTalkgroups);

            Hashtable htChannels = new Hashtable();
            OnRequestList(ResourceTypes.Channel, ref htChannels);

            Hashtable htIds = new Hashtable();
            OnRequestList(ResourceTypes.UnitId, ref htIds);

            if (!base.SetPropertyValues(list))
            {
                return (false);
            }

            string key;
            // When STORMPLANUNIQ is absent, the current plan is kept.
            if (list["STORMPLANUNIQ"] != null)
            {
                // Storm Plan
                key = list["STORMPLANUNIQ"];
                if (htStormplans.Contains(key))
                {
                    MyStormPlan = (StormPlanResource)htStormplans[key];
                }
                else
                {
                    return (false);
                }
            }

            if(list["COMMANDTYPE"] != null)
            {
                CommandType = (GWEnumerations.MotorolaStormPlanRadioCommandTypes) Convert.ToInt32(list["COMMANDTYPE"]);
            }

            // Talkgroup
            key = string.Empty;
            // Module instances resolve by TALKGROUPKEY and other instances by TALKGROUPUNIQ,
            // matching how each kind keys its talkgroup table.
            if(IsModuleInstance)
            {
                if(list["TALKGROUPKEY"] != null)
                {
                    key = list["TALKGROUPKEY"];
                }
            }
            else if(list["TALKGROUPUNIQ"] != null)
            {
                key = list["TALKGROUPUNIQ"];
            }

            if (htTalkgroups.Contains(key))
            {
                MyTalkgroup = (TalkgroupResource)htTalkgroups[key];
            }
            else
            {
                // As in Reload, multigroups are tried as a fallback before a placeholder is used.
                OnRequestList(ResourceTypes.Multigroup, ref htTalkgroups);
                if (htTalkgroups.Contains(key))
                {
                    MyTalkgroup = (TalkgroupResource)htTalkgroups[key];
                }
                else
                {
                    MyTalkgroup = new TalkgroupResource(TalkgroupResource.GroupTypes.TALKGROUP, false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)));
                }
            }

            // Channel
            key = string.Empty;
            // Channels follow the same choice: CHANNELKEY for module instances and CHANNELUNIQ
            // otherwise.
            if(IsModuleInstance)
            {
                if(list["CHANNELKEY"] != null)
                {
                    key = list["CHANNELKEY"];
                }
            }
            else if(list["CHANNELUNIQ"] != null)
            {
                key = list["CHANNELUNIQ"];
            }

            if (htChannels.Contains(key))
            {
                MyChannel = (ChannelResource)htChannels[key];
            }
            else
            {
                MyChannel = new ChannelResource(false, 0, 0, 0, new SiteResource(false, 0, 0, new ZoneResource(false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)))));
            }

            // Description
            if(list["DESCRIPTION"] != null)
            {
                // Writes the fields directly; this has the same effect as the properties, whose
                // setters only assign.
                mDescription = Convert.ToString(list["DESCRIPTION"]);
            }

            // Priority
            if(list["PRIORITY"] != null)
            {
                mPriority = Convert.ToInt32(list["PRIORITY"]);
            }

            // Cleared unconditionally, so a list without the matching ID field empties the set.
            // Unlike ReloadCommandIds, no OnDeleted handlers are attached or removed here.
            MyCommandIds.Clear();
            string commandKey = string.Empty;
            if (IsModuleInstance)
            {
                if (list["COMMANDIDKEYS"] != null)
                {
                    commandKey = Convert.ToString(list["COMMANDIDKEYS"]);
                }
            }
            else
            {
                if (list["COMMANDIDS"] != null)
                {
                    commandKey =Convert.ToString(list["COMMANDIDS"]);
                }
            }
           
            if(commandKey.Length > 0)
            {
                // For example "1-2-5001,1-2-5002" yields two keys; keys not present in htIds are
                // dropped, and a repeated key makes Add throw.
                string[] ids = commandKey.Split(",".ToCharArray());
                foreach (string id in ids)
                {
                    if (htIds.Contains(id))
                    {
                        UnitIdResource unitIdResource = (UnitIdResource) htIds[id];
                        MyCommandIds.Add(id,unitIdResource);
                    }
                }
            }
            
            string windowsPrincipal = string.Empty;
            if (list["WINDOWSPRINCIPAL"] != null)
            {
                windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);
            }

            // Module instances write the new state straight to the database, and this also raises
            // OnUpdated; other instances only keep the values in memory.
            if (IsModuleInstance)
            {
                if (!Update(windowsPrincipal))
                {
                    return (false);
                }
            }
            
            return (true);
        }

        public override string GetDisplayValue()
        {
            return Description;
        }

        /// <summary>
        /// Clears ht, then builds one command per row of the full view, using tables passed in by
        /// the caller instead of OnRequestList. Any unresolved plan, talkgroup or channel, or a
        /// failed ID reload, returns false and leaves ht partly filled.
        /// </summary>
        public static bool LoadList(bool isModuleInstance, Hashtable htStormPlans, Hashtable htTalkgroups, Hashtable htMultigroups, Hashtable htChannels, Hashtable htIds, ref Hashtable ht)
        {
            ht.Clear();
            SqlDataReader dr = Database.ExecuteReader(GwDatabase.Views.Resources.StormPlan.Commands.Full());
            if (dr == null)
            {
                return (false);
            }

            string key = string.Empty;
            while (dr.Read())
            {
                // Storm Plan
                key = Convert.ToInt32(dr["StormPlanUniq"]).ToString();
                if (!htStormPlans.Contains(key))
                {
                    dr.Dispose();
                    return (false);
                }

                // Passing isModuleInstance to the constructor lets the plan setter subscribe to
                // the plan's deletion.
                StormPlanCommandResource r = new StormPlanCommandResource(isModuleInstance,
                                                                        Convert.ToInt32(dr["Uniq"]),
                                                                        Convert.ToString(dr["Description"]),
                                                                        (StormPlanResource) htStormPlans[key]);
                r.CommandType = (GWEnumerations.MotorolaStormPlanRadioCommandTypes)Convert.ToInt32(dr["Type"]);

                // Talkgroup
                if (Convert.ToInt32(dr["TalkgroupUniq"]) == 0)
                {
                    // Unlike Reload, the placeholder talkgroup is attached to the plan's real
                    // system, not to an empty chain.
                    r.MyTalkgroup = new TalkgroupResource(TalkgroupResource.GroupTypes.TALKGROUP, false, 0, 0, r.MyStormPlan.MySite.MyZone.MySystem);
                }
                else
                {
                    if (r.IsModuleInstance)
                    {
                        key = Convert.ToString(dr["WacnId"]) + "-" +
                              Convert.ToString(dr["SystemId"]) + "-" +
                              Convert.ToString(dr["TalkgroupId"]);
                    }
                    else
                    {
                        key = Convert.ToInt32(dr["TalkgroupUniq"]).ToString();
                    }

                    if (htTalkgroups.Contains(key))
                    {
                        r.MyTalkgroup = (TalkgroupResource) htTalkgroups[key];
                    }
                    else if (htMultigroups.Contains(key))
                    {
                        // Multigroups come from their own table here rather than through a second
                        // OnRequestList call.
                        r.MyTalkgroup = (TalkgroupResource) htMultigroups[key];
                    }
                    else
                    {
                        dr.Dispose();
                        return (false);
                    }
                }

                // Channel
                if (Convert.ToInt32(dr["FailsoftChannelUniq"]) == 0)
                {
                    // The placeholder channel is attached to the plan's own site.
                    r.MyChannel = new ChannelResource(false, 0, 0, 0, r.MyStormPlan.MySite);
                }
                else
                {
                    if (r.IsModuleInstance)
                    {
                        key = Convert.ToString(dr["WacnId"]) + "-" +
                              Convert.ToString(dr["SystemId"]) + "-" +
                              Convert.ToString(dr["ZoneId"]) + "-" +
                              Convert.ToString(dr["SiteId"]) + "-" +
                              Convert.ToString(dr["ChannelKey"]);
                    }
                    else
                    {
                        key = Convert.ToInt32(dr["FailsoftChannelUniq"]).ToString();
                    }

                    if (htChannels.Contains(key))
                    {
                        r.MyChannel = (ChannelResource) htChannels[key];
                    }
                    else
                    {
                        dr.Dispose();
                        return (false);
                    }
                }

                // Description
                r.Description = Convert.ToString(dr["Description"]);

                // Priority
                r.Priority = Convert.ToInt32(dr["Priority"]);

                // Each command runs its own unit-ID query while the outer reader is still open.
                if (!r.ReloadCommandIds(htIds))
                {
                    dr.Dispose();
                    return (false);
                }

                // Entries are keyed by the base-class Uniq key string; a duplicate makes
                // Hashtable.Add throw.
                ht.Add(r.GetUniqKeyString(), r);
            }
            dr.Dispose();

            return (true);
        }

        #region Event Implementations

        /// <summary>
        /// Silent deletions leave the reference in place. Otherwise a placeholder is assigned
        /// through the property, which unhooks from the deleted talkgroup and does not hook the
        /// placeholder because its Uniq is 0. Nothing is written to the database here.
        /// </summary>
        private void MyTalkgroup_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            if (!resource.Silent)
            {
                MyTalkgroup = new TalkgroupResource(TalkgroupResource.GroupTypes.TALKGROUP, false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)));
            }
        }

        /// <summary>
        /// Mirrors the talkgroup handler: a non-silent channel deletion swaps in a fully zeroed
        /// placeholder channel in memory only.
        /// </summary>
        private void MyChannel_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            if (!resource.Silent)
            {
                MyChannel = new ChannelResource(false, 0, 0, 0, new SiteResource(false, 0, 0, new ZoneResource(false, 0, 0, new SystemResource(false, 0, string.Empty, new WACNResource(false, 0, string.Empty)))));
            }
        }

        /// <summary>
        /// Cascades plan deletion to this command. Silent is set first, so the Delete above skips
        /// its database statement but still raises OnDeleted for listeners.
        /// </summary>
        private void MyStormPlan_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            if (IsModuleInstance)
            {
                Silent = true;
                Delete(windowsPrincipal);
            }
        }

        /// <summary>
        /// Removes every entry that refers to the deleted unit ID by reference. The keys are copied
        /// first because removing from a Hashtable while enumerating it throws
        /// InvalidOperationException.
        /// </summary>
        private void MyCommandId_OnDeleted(ResourceBase resource, string windowsPrincipal)
        {
            if(resource.Silent)
            {
                return;
            }

            UnitIdResource r = (UnitIdResource)resource;

            ArrayList commandIdKeys = new ArrayList(MyCommandIds.Keys);
            foreach (object commandIdKey in commandIdKeys)
            {
                if (MyCommandIds[commandIdKey] == r)
                {
                    MyCommandIds.Remove(commandIdKey);
                }
            }
        }

        #endregion
    }
}
