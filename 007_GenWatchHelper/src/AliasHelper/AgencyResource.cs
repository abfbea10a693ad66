/*
 * Models an agency tied to one location, and reads, inserts, updates and deletes its row through
 * the shared Database helper. When IsModuleInstance is set, an instance writes straight to the
 * database; otherwise it only records a pending state. In both cases it raises the matching base
 * event afterwards. The location link is a LocationResource reference whose OnDeleted event is
 * relayed as the agency's own deletion, so whenever MyLocation is replaced the handler must move
 * from the old location to the new one. Location objects come from the OnRequestList event or from
 * a table supplied by the caller, keyed by the location's Uniq as text.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class AgencyResource : ResourceBase
	{
		#region VARIABLES

		private string _agency = string.Empty;
		/// <summary>
		/// Owning location. Replace it only the way Reload and SetPropertyValues do, so the
		/// deletion relay follows the new location.
		/// </summary>
		public LocationResource MyLocation;

		#endregion

		#region PROPERTIES

		public string Agency
		{
			get { return _agency; }
			set { _agency = value; }
		}

		#endregion

		#region CONSTRUCTORS

		public AgencyResource(bool isModuleInstance, LocationResource myLocation, int uniq) : base(isModuleInstance, ResourceTypes.Agency, uniq)
		{
			MyLocation = myLocation;
			// Subscribing here means deleting the location also reports this agency as deleted;
			// the constructor therefore needs a non-null location.
			MyLocation.OnDeleted += new OnDeletedEvent(MyLocation_OnDeleted);
		}

		void MyLocation_OnDeleted(ResourceBase resource, string windowsPrincipal)
		{
			if (OnDeleted != null)
				OnDeleted(this, windowsPrincipal);
		}

		#endregion

		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add())
				return false;

			// Outside a module instance nothing touches the database; the change is only marked
			// pending.
			if (IsModuleInstance)
			{
				// The insert returns the new key. A null result or zero counts as failure, leaves
				// Uniq at 0 and skips OnAdded.
				object result = Database.ExecuteScalarAs(GenWatchHelper.GwDatabase.Procedures.Resources.Agencies.Insert(MyLocation.Uniq, Agency), windowsPrincipal);
				if (result == null)
					Uniq = 0;
				else
					Uniq = Convert.ToInt32(result);

				if (Uniq == 0)
					return false;
			}
			else
				PendingState = PendingStates.PendingAdd;

			if (OnAdded != null)
				OnAdded(this, windowsPrincipal);

			return true;
		}

		public override bool Update(string windowsPrincipal)
		{
			if (!Validate_Update())
				return false;

			if (IsModuleInstance)
			{
				if (Database.ExecuteNonQueryAs(GenWatchHelper.GwDatabase.Procedures.Resources.Agencies.Update(Uniq, Agency), windowsPrincipal) <= 0)
					return false;
			}
			else
				PendingState = PendingStates.PendingUpdate;

			if (OnUpdated != null)
				OnUpdated(this, windowsPrincipal);

			return true;
		}

		public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (!Validate_Delete())
				return false;

			if (IsModuleInstance)
			{
				StringBuilder query = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.Agencies.Delete(Uniq));

				// In batch mode the delete text is handed back through sql for the caller to run,
				// and OnDeleted still fires and true is returned without anything being executed.
				if (batchQuery)
					sql = query.ToString();
				else if (Database.ExecuteNonQueryAs(query.ToString(), windowsPrincipal) <= 0)
					return false;
			}
			else
				PendingState = PendingStates.PendingDelete;

			if (OnDeleted != null)
				OnDeleted(this, windowsPrincipal);

			return true;
		}

		public override bool Reload()
		{
			// Without a handler the location cannot be resolved, so the reload fails before
			// querying.
			if (OnRequestList == null)
				return false;

			Hashtable locationList = new Hashtable();
			OnRequestList(ResourceTypes.Location, ref locationList);

			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Agencies.ByKey(Uniq));
			if (dataReader == null)
				return false;

			bool loaded = false;

			if (dataReader.Read())
			{
				string locationKey = Convert.ToInt32(dataReader["LocationUniq"]).ToString();

				// If the row's location is not in the supplied list, nothing changes and Reload
				// returns false.
				if (locationList.Contains(locationKey))
				{
					// The old subscription is removed before switching so only the current
					// location's deletion is relayed; removing with a new delegate works because
					// delegates compare by target and method.
					MyLocation.OnDeleted -= new OnDeletedEvent(MyLocation_OnDeleted);
					MyLocation = (LocationResource)locationList[locationKey];
					MyLocation.OnDeleted += new OnDeletedEvent(MyLocation_OnDeleted);

					Agency = Convert.ToString(dataReader["Agency"]);

					loaded = true;
				}
			}

			dataReader.Dispose();

			return loaded;
		}

		#region IResource Members

		public override bool Validate_Add()
		{
			return true;
		}

		public override bool Validate_Update()
		{
			return true;
		}

		public override bool Validate_Delete()
		{
			return true;
		}

		public override string GetResourceKeyString()
		{
			return Uniq.ToString();
		}

		public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
		{
			return RootNodeResource.RootNodeTypes.AGENCYROOT;
		}

		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("AGENCY", Agency);

			list.Add("LOCATIONUNIQ", MyLocation.Uniq.ToString());
			list.Add("LOCATION", MyLocation.Location);

			return true;
		}

		public override bool SetPropertyValues(NameValueCollection list)
		{
			if (list["AGENCY"] == null) return false;
			if (list["LOCATIONUNIQ"] == null) return false;

			_agency = list["AGENCY"];

			// A changed LOCATIONUNIQ, e.g. 5 while MyLocation.Uniq is 3, looks up key "5" in the
			// requested list and falls back to a fresh LocationResource with Uniq 5 if it is
			// absent.
			int locationUniq = Convert.ToInt32(list["LOCATIONUNIQ"]);
			if (locationUniq != MyLocation.Uniq)
			{
				Hashtable locationList = new Hashtable();
				if (OnRequestList != null)
					OnRequestList(ResourceTypes.Location, ref locationList);
				MyLocation.OnDeleted -= new OnDeletedEvent(MyLocation_OnDeleted);
				MyLocation = locationList.Contains(locationUniq.ToString()) ? (LocationResource)locationList[locationUniq.ToString()] : new LocationResource(IsModuleInstance, locationUniq);
				MyLocation.OnDeleted += new OnDeletedEvent(MyLocation_OnDeleted);
			}
			// Reloaded even when the location is unchanged, so the LOCATION text reported
			// afterwards reflects the database.
			MyLocation.Reload();

			string windowsPrincipal = string.Empty;
			if (list["WINDOWSPRINCIPAL"] != null)
				windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			// Saved immediately only for a module instance that already has a key; an unsaved
			// agency keeps the values until Add.
			if (IsModuleInstance && Uniq != 0)
				if (!Update(windowsPrincipal))
					return false;

			return true;
		}

		#endregion

		#region STATICS
		public override string GetDisplayValue()
		{
			return Agency;
		}

		public static bool LoadList(bool isModuleInstance, Hashtable locationList, ref Hashtable ht)
		{
			ht.Clear();

			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Agencies.All());
			if (dataReader == null)
				return false;

			string locationKey = string.Empty;
			AgencyResource ar = null;
			while (dataReader.Read())
			{
				locationKey = Convert.ToInt32(dataReader["LocationUniq"]).ToString();
				// Agencies whose location is missing from locationList are skipped, so locations
				// must be loaded first; a duplicate key makes Hashtable.Add throw.
				if (locationList.Contains(locationKey))
				{
					ar = new AgencyResource(isModuleInstance, (LocationResource)locationList[locationKey], Convert.ToInt32(dataReader["Uniq"]));
					ar.Agency = Convert.ToString(dataReader["Agency"]);
					ht.Add(ar.GetResourceKeyString(), ar);
				}
			}

			dataReader.Dispose();

			return true;
		}
		#endregion
	}
}
