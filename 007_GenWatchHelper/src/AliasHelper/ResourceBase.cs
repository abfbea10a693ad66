/*
 * Base class for the alias resources: it holds each resource's id, type, pending state and change
 * events, with default Add, Update, Delete and Reload that only raise events. Each one-argument
 * operation passes itself to the ref/batch overload, so subclasses can override either one. When
 * PendingState changes, the tree nodes listed in MyNodes are recolored. Static helpers turn a
 * ResourceTypes value into a display name, a maximum count and a table name; CheckCanAddResource
 * combines the last two with a row count to decide whether another record may be added.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace GenWatchHelper.AliasHelper
{
	public class ResourceBase
	{
		/// <summary>
		/// Per-type limits that GetMaxByType returns; CheckCanAddResource and
		/// GetResourceLimitReachedMessage read them through it.
		/// </summary>
		public const int MaximumSystems = 20;
		public const int MaximumZones = 80;
		public const int MaximumSites = 1024;
		public const int MaximumChannels = 4096;
		public const int MaximumRadioIds = 100000;
		public const int MaximumGroups = 50000;
		public const int MaximumLocations = 256;
		public const int MaximumAgencies = 2048;
		public const int MaximumMessageSets = 256;
		public const int MaximumStatusSets = 256;
		public const int MaximumTags = 256;
		public const int MaximumWacns = 20;
		public const int MaximumSNMPSources = 1024;

		/// <summary>
		/// Public delegate fields: ClearEvents sets them to null, and each operation checks for
		/// null before calling them.
		/// </summary>
		public OnAddedEvent OnAdded;
		public OnUpdatedEvent OnUpdated;
		public OnDeletedEvent OnDeleted;
		public OnPendingStateChangedEvent OnPendingStateChanged;
		public OnRequestListEvent OnRequestList;

		/// <summary>
		/// Holds the TreeNode objects that show this resource; the PendingState setter casts each
		/// entry to TreeNode.
		/// </summary>
		public ArrayList MyNodes = new ArrayList();
		/// <summary>
		/// Read only by DeleteThrough, where true stops OnDeleted from firing.
		/// </summary>
		public bool Silent;
		private bool _addedByUser;
		private PendingStates _pendingState;
		private readonly bool _isModuleInstance;
		private ResourceTypes _type;
		private int _uniq;

		public bool AddedByUser
		{
			get { return _addedByUser; }
			set { _addedByUser = value; }
		}

		public PendingStates PendingState
		{
			get { return _pendingState; }
			set
			{
				// Assigning the current value does nothing, so handlers and node recoloring run
				// only on a real change.
				if (_pendingState == value)
					return;

				_pendingState = value;
				if (OnPendingStateChanged != null)
					OnPendingStateChanged(this);

				if (MyNodes.Count > 0)
				{
					for (int i = 0; i < MyNodes.Count; i++)
					{
						var node = (TreeNode)MyNodes[i];
						// A pending resource shows greyed out. A resource with no pending state
						// gets highlight text if its node is selected in its tree, and the default
						// color otherwise; nodes that are not in a tree are left as they are.
						if (PendingState != PendingStates.None)
						{
							node.ForeColor = SystemColors.ControlDark;
						}
						else
						{
							if (node.TreeView != null)
							{
								if (((Genesis.Components.MSTreeView)node.TreeView).NodeIsSelected(node))
									node.ForeColor = SystemColors.HighlightText;
								else
									node.ForeColor = Color.Empty;
							}
						}
					}
				}
			}
		}

		public bool IsModuleInstance => _isModuleInstance;

		public ResourceTypes Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public int Uniq
		{
			get { return _uniq; }
			set { _uniq = value; }
		}

		#region Constructors

		public ResourceBase(bool isModuleInstance, ResourceTypes type, int uniq)
		{
			_isModuleInstance = isModuleInstance;
			_type = type;
			_uniq = uniq;
		}

		#endregion Constructors

		/// <summary>
		/// Runs the ref overload with an empty sql and batchQuery false; Update and Delete below
		/// follow the same pattern.
		/// </summary>
		public virtual bool Add(string windowsPrincipal)
		{
			var sql = string.Empty;

			return Add(ref sql, false, windowsPrincipal);
		}

		public virtual bool Add(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (OnAdded != null)
				OnAdded(this, windowsPrincipal);

			return true;
		}

		public virtual bool Update(string windowsPrincipal)
		{
			var sql = string.Empty;

			return Update(ref sql, false, windowsPrincipal);
		}

		public virtual bool Update(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (OnUpdated != null)
				OnUpdated(this, windowsPrincipal);

			return true;
		}

		public virtual bool Delete(string winPriv)
		{
			var sql = string.Empty;
			return Delete(ref sql, false, winPriv);
		}

		public virtual bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (OnDeleted != null)
				OnDeleted(this, windowsPrincipal);

			return true;
		}

		/// <summary>
		/// Delete of a talkgroup or unit ID: a module instance runs the statement that its procedure
		/// builder gives for Uniq (or hands it back in sql for a batch); any other is marked pending delete.
		/// </summary>
		protected bool DeleteThrough(Func<int, string> deleteStatement, ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (IsModuleInstance)
			{
				string statement = deleteStatement(Uniq);
				if (batchQuery)
					sql = statement;
				else if (Database.ExecuteNonQueryAs(statement, windowsPrincipal) <= 0)
					return false;
			}
			else
			{
				PendingState = PendingStates.PendingDelete;
			}

			// The event fires for both the database path and the pending path, unless Silent is
			// set.
			if (!Silent && OnDeleted != null)
				OnDeleted(this, windowsPrincipal);
			return true;
		}

		/// <summary>
		/// Clears PendingReload only; any other pending state is kept.
		/// </summary>
		public virtual bool Reload()
		{
			if (PendingState == PendingStates.PendingReload)
				PendingState = PendingStates.None;

			return true;
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Handlers fill ht through the ref parameter; with no handler ht is left unchanged, and
		/// the method still returns true.
		/// </summary>
		public virtual bool RequestList(ResourceTypes type, ref Hashtable ht)
		{
			if (OnRequestList != null)
				OnRequestList(type, ref ht);

			return true;
		}

		public virtual bool Validate_Add()
		{
			return true;
		}

		public virtual bool Validate_Update()
		{
			return true;
		}

		public virtual bool Validate_Delete()
		{
			return true;
		}

		public virtual string GetResourceKeyString()
		{
			return string.Empty;
		}

		public virtual RootNodeResource.RootNodeTypes GetMyRootNodeType()
		{
			return RootNodeResource.RootNodeTypes.UNKNOWN;
		}

		public virtual bool SetPropertyValues(System.Collections.Specialized.NameValueCollection list)
		{
			// Convert.ToBoolean accepts "True" or "False" in any case, and throws a
			// FormatException on other text.
			if (list["ADDEDBYUSER"] != null)
				AddedByUser = Convert.ToBoolean(list["ADDEDBYUSER"]);

			return true;
		}

		public virtual bool GetPropertyValuesList(ref System.Collections.Specialized.NameValueCollection list)
		{
			// The type is written as its integer value, so it depends on the explicit numbers in
			// ResourceTypes.
			list.Add("RESOURCETYPE", Convert.ToString((int)_type));
			list.Add("UNIQ", _uniq.ToString());
			list.Add("RESOURCEKEYSTRING", GetResourceKeyString());
			list.Add("ADDEDBYUSER", Convert.ToString(AddedByUser));

			return true;
		}

		public virtual string GetDisplayValue()
		{
			return string.Empty;
		}

		public string GetTypeProper(bool plural)
		{
			return GetTypeProper(_type, plural);
		}

		/// <summary>
		/// Multigroup and Zone take their names from AppBranding, Unknown and RootNode give an
		/// empty string, and every other type uses GWEnumerations.StringValueOf.
		/// </summary>
		public static string GetTypeProper(ResourceTypes rtype, bool plural)
		{
			var ret = string.Empty;

			switch (rtype)
			{
				case ResourceTypes.Multigroup:
					ret = AppBranding.Instance.MultigroupName;
					break;

				case ResourceTypes.Zone:
					ret = AppBranding.Instance.ZoneName;
					break;

				case ResourceTypes.Unknown:
					break;

				case ResourceTypes.RootNode:
					break;

				default:
					ret = GWEnumerations.StringValueOf(rtype);
					break;
			}

			// Pluralizing: a name ending in "y" swaps it for "ies", so "Agency" becomes
			// "Agencies"; any other name gets an "s", so "Site" becomes "Sites". An empty name
			// stays empty.
			if (plural && !string.IsNullOrEmpty(ret))
			{
				if (ret.EndsWith("y"))
					ret = ret.Substring(0, ret.Length - 1) + "ies";
				else
					ret = ret + "s";
			}

			return ret;
		}

		/// <summary>
		/// Types without a case here get 0, and CheckCanAddResource then always refuses them
		/// because the count can never be below 0.
		/// </summary>
		public static int GetMaxByType(ResourceTypes rtype)
		{
			int max;

			switch (rtype)
			{
				case ResourceTypes.Agency:
					max = MaximumAgencies;
					break;

				case ResourceTypes.Channel:
					max = MaximumChannels;
					break;

				case ResourceTypes.Location:
					max = MaximumLocations;
					break;

				case ResourceTypes.MessageSet:
					max = MaximumMessageSets;
					break;

				case ResourceTypes.Multigroup:
					max = MaximumGroups;
					break;

				case ResourceTypes.Site:
					max = MaximumSites;
					break;

				case ResourceTypes.StatusSet:
					max = MaximumMessageSets;
					break;

				case ResourceTypes.System:
					max = MaximumSystems;
					break;

				case ResourceTypes.Tag:
					max = MaximumTags;
					break;

				case ResourceTypes.Talkgroup:
					max = MaximumGroups;
					break;

				case ResourceTypes.UnitId:
					max = MaximumRadioIds;
					break;

				case ResourceTypes.Wacn:
					max = MaximumWacns;
					break;

				case ResourceTypes.Zone:
					max = MaximumZones;
					break;

				case ResourceTypes.SNMPSource:
					max = MaximumSNMPSources;
					break;

				default:
					max = 0;
					break;
			}

			return max;
		}

		/// <summary>
		/// Multigroup and Talkgroup map to the same table, so they share one row count. An empty
		/// result makes CheckCanAddResource return false.
		/// </summary>
		public static string GetTableNameByType(ResourceTypes rtype)
		{
			var ret = string.Empty;

			switch (rtype)
			{
				case ResourceTypes.Agency:
					ret = "RES_Agencies";
					break;

				case ResourceTypes.Channel:
					ret = "RES_Channels";
					break;

				case ResourceTypes.Location:
					ret = "RES_Locations";
					break;

				case ResourceTypes.MessageSet:
					ret = "RES_MessageSets";
					break;

				case ResourceTypes.Multigroup:
					ret = "RES_Talkgroups";
					break;

				case ResourceTypes.Site:
					ret = "RES_Sites";
					break;

				case ResourceTypes.StatusSet:
					ret = "RES_StatusSets";
					break;

				case ResourceTypes.System:
					ret = "RES_Systems";
					break;

				case ResourceTypes.Tag:
					ret = "RES_Tags";
					break;

				case ResourceTypes.Talkgroup:
					ret = "RES_Talkgroups";
					break;

				case ResourceTypes.UnitId:
					ret = "RES_IDs";
					break;

				case ResourceTypes.Wacn:
					ret = "RES_Wacns";
					break;

				case ResourceTypes.Zone:
					ret = "RES_Zones";
					break;

				case ResourceTypes.SNMPSource:
					ret = "RES_SNMPSources";
					break;

				default:
					ret = string.Empty;
					break;
			}

			return ret;
		}

		public string GetUniqKeyString()
		{
			return Uniq.ToString();
		}

		/// <summary>
		/// Drops only the pending-state handler; the add, update, delete and request handlers stay
		/// attached.
		/// </summary>
		public void ClearEditEvents()
		{
			OnPendingStateChanged = null;
		}

		public void ClearEvents()
		{
			ClearEditEvents();
			OnAdded = null;
			OnDeleted = null;
			OnRequestList = null;
			OnUpdated = null;
		}

		#region Performance

		/// <summary>
		/// Running total in milliseconds. StartDuration marks a start time and EndDuration adds the
		/// time since then, so several timed sections add up unless reset is true.
		/// </summary>
		public double DeleteDuration;
		private DateTime StartDT;

		public void StartDuration(bool reset)
		{
			if (reset)
				DeleteDuration = 0;

			StartDT = DateTime.Now;
		}

		public void EndDuration()
		{
			TimeSpan ts = DateTime.Now.Subtract(StartDT);

			DeleteDuration = DeleteDuration + ts.TotalMilliseconds;
		}

		#endregion Performance

		#region Static Helpers

		/// <summary>
		/// Example: for MessageSet the limit is 256, so a table holding 255 rows returns true and
		/// one holding 256 returns false. A missing table name, a null reader or no row also
		/// returns false.
		/// </summary>
		public static bool CheckCanAddResource(ResourceTypes type)
		{
			var max = GetMaxByType(type);
			var count = 0;

			var tableName = GetTableNameByType(type);

			if (string.IsNullOrEmpty(tableName))
				return false;

			using (var reader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Procedures.Resources.Generic.GetRecordCountByTableName(tableName)))
			{
				if (reader == null)
					return false;

				if (!reader.Read())
					return false;

				count = Convert.ToInt32(reader[0]);
			}

			return (count < max);
		}

		public static string GetResourceLimitReachedMessage(ResourceTypes type)
		{
			var sb = new System.Text.StringBuilder("Maximum number of ");
			var max = GetMaxByType(type);

			// Talkgroup and Multigroup share a table and a limit, so the message names both of
			// them.
			if (type == ResourceTypes.Talkgroup || type == ResourceTypes.Multigroup)
			{
				sb.Append(AppBranding.Instance.MultigroupName + "s and Talkgroups ");
			}
			else
			{
				sb.Append(GetTypeProper(type, true) + " ");
			}

			sb.Append(" (" + max.ToString() + ") reached.  Resources of this type cannot be added until some are deleted.");
			return sb.ToString();
		}

		#endregion Static Helpers

		#region ENUMs

		public enum PendingStates
		{
			None,
			PendingAdd,
			PendingUpdate,
			PendingDelete,
			PendingReload,
		}

		/// <summary>
		/// The explicit numbers leave gaps after Multigroup and before SNMPSource. They are written
		/// out as integers by GetPropertyValuesList, so changing them changes stored RESOURCETYPE
		/// values.
		/// </summary>
		public enum ResourceTypes
		{
			[Description("Unknown")]
			Unknown,
			[Description("Tag")]
			Tag,
			[Description("Location")]
			Location,
			[Description("Agency")]
			Agency,
			[Description("System")]
			System,
			[Description("Zone")]
			Zone,
			[Description("Site")]
			Site,
			[Description("Channel")]
			Channel,
			[Description("Unit ID")]
			UnitId,
			[Description("Talkgroup")]
			Talkgroup,
			[Description("Multigroup")]
			Multigroup,
			[Description("Message Set")]
			MessageSet = 13,
			[Description("Status Set")]
			StatusSet = 14,
			[Description("Root Node")]
			RootNode = 15,
			[Description("WACN")]
			Wacn = 16,
			[Description("SNMP Source")]
			SNMPSource = 21
		}

		#endregion ENUMs
	}
}
