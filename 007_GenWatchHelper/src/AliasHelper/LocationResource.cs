/*
 * Models a named location row. For a module instance, inserts, updates and deletes go to the
 * database at once; otherwise they are only recorded as a pending state. Either way the matching
 * base event follows. LoadList builds the table keyed by Uniq text that AgencyResource uses to
 * resolve its location references, and Reload refreshes a single location by key. Agencies
 * subscribe to OnDeleted, so a successful Delete reaches them too.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class LocationResource : ResourceBase
	{
		#region VARIABLES

		private string _location = string.Empty;
		public TreeNode MyAgencyRootNode;

		#endregion

		#region PROPERTIES

		public string Location
		{
			get { return _location; }
			set { _location = value; }
		}

		#endregion

		#region CONSTRUCTORS

		public LocationResource(bool isModuleInstance, int uniq) : base(isModuleInstance, ResourceTypes.Location, uniq)
		{

		}

		#endregion

		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add())
				return false;

			if (IsModuleInstance)
			{
				// The insert returns the new key. Null or zero is failure, leaving Uniq at 0 and
				// raising no OnAdded.
				object result = Database.ExecuteScalarAs(GenWatchHelper.GwDatabase.Procedures.Resources.Locations.Insert(Location), windowsPrincipal);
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
				// Zero or fewer affected rows counts as failure, and OnUpdated is then not raised.
				if (Database.ExecuteNonQueryAs(GenWatchHelper.GwDatabase.Procedures.Resources.Locations.Update(Uniq, Location), windowsPrincipal) <= 0)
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
				StringBuilder query = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.Locations.Delete(Uniq));

				// With batchQuery the delete text is only returned through sql, yet OnDeleted
				// still fires, which also reaches any agency relaying this location's deletion.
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
			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Locations.ByKey(Uniq));
			if (dataReader == null)
				return false;

			// A missing row returns false and leaves Location as it was; the reader is disposed on
			// both paths.
			if (dataReader.Read())
				Location = Convert.ToString(dataReader["Location"]);
			else { dataReader.Dispose(); return false; }

			dataReader.Dispose();

			return true;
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
			return RootNodeResource.RootNodeTypes.LOCATIONROOT;
		}

		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("LOCATION", Location);

			return true;
		}

		public override bool SetPropertyValues(NameValueCollection list)
		{
			if (list["LOCATION"] == null) return false;

			_location = list["LOCATION"];

			string windowsPrincipal = string.Empty;
			if (list["WINDOWSPRINCIPAL"] != null)
				windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			// Writes through only when the location is already stored; otherwise the new text
			// waits for Add.
			if (IsModuleInstance && Uniq != 0)
				if (!Update(windowsPrincipal))
					return false;

			return true;
		}

		#endregion

		#region STATICS
		public override string GetDisplayValue()
		{
			return Location;
		}

		public static bool LoadList(bool isModuleInstance, ref Hashtable ht)
		{
			// Cleared first, so a failed query leaves an empty table rather than stale entries.
			ht.Clear();

			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Locations.All());
			if (dataReader == null)
				return false;

			while (dataReader.Read())
			{
				LocationResource lr = new LocationResource(isModuleInstance, Convert.ToInt32(dataReader["Uniq"]));
				lr.Location = Convert.ToString(dataReader["Location"]);
				// Keys are Uniq strings, e.g. "12", matching the lookups done by AgencyResource; a
				// duplicate Uniq makes Add throw.
				ht.Add(lr.GetResourceKeyString(), lr);
			}

			dataReader.Dispose();

			return true;
		}
		#endregion
	}
}
