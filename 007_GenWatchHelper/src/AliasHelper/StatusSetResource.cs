/*
 * Models a named status set together with its numbered entries, kept in Values as SetResourceValue
 * objects sorted by position. The set row and its entries are saved separately. Add inserts the
 * set, then gives every entry the new key as ParentUniq before updating it. Update saves the set,
 * deletes the entries queued in ToDelete, then updates the rest. SetPropertyValues turns "StatusN"
 * pairs into entries and queues any position no longer supplied, so those deletions take effect
 * only on the next module-instance Update. Reload and LoadList both rebuild Values from the
 * entries view through LoadValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class StatusSetResource : ResourceBase
	{
		#region VARIABLES

		private string _name = string.Empty;

		#endregion

		#region PROPERTIES

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public SortedList<int, SetResourceValue> Values = new SortedList<int, SetResourceValue>();
		/// <summary>
		/// Entries dropped by SetPropertyValues, held until a module-instance Update removes them
		/// from Values and deletes them.
		/// </summary>
		private List<SetResourceValue> ToDelete = new List<SetResourceValue>();

		#endregion

		#region CONSTRUCTORS

		public StatusSetResource(bool isModuleInstance, int uniq) :  base(isModuleInstance, ResourceTypes.StatusSet, uniq)
		{

		}

		#endregion

		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add())
				return false;

			if (IsModuleInstance)
			{
				object result = Database.ExecuteScalarAs(GenWatchHelper.GwDatabase.Procedures.Resources.StatusSets.Insert(Name), windowsPrincipal);
				if (result == null)
					Uniq = 0;
				else
					Uniq = Convert.ToInt32(result);

				if (Uniq == 0)
					return false;

				// Entries created before the set had a key carry parent 0, so the new key is
				// stamped on each one before it is saved.
				foreach (SetResourceValue srv in Values.Values)
				{
					srv.ParentUniq = Uniq;
					srv.Update(windowsPrincipal);
				}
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
				if (Database.ExecuteNonQueryAs(GenWatchHelper.GwDatabase.Procedures.Resources.StatusSets.Update(Uniq, Name), windowsPrincipal) <= 0)
					return false;

				// Each queued entry leaves Values by its position before being deleted, so the
				// update loop below does not save it again.
				while (ToDelete.Count > 0)
				{
					Values.Remove(ToDelete[0].Position);
					ToDelete[0].Delete(windowsPrincipal);
					ToDelete.RemoveAt(0);
				}
			}
			else
				PendingState = PendingStates.PendingUpdate;

			// Runs for pending instances too, so entry Update is called even when the set row
			// itself is only marked pending.
			foreach (SetResourceValue srv in Values.Values)
				srv.Update(windowsPrincipal);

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
				StringBuilder query = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.StatusSets.Delete(Uniq));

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

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.StatusSets.ByKey(Uniq));
			if (dataReader == null)
				return false;

			if (!dataReader.Read())
			{
				dataReader.Dispose();
				return false;
			}

			Name = Convert.ToString(dataReader["Name"]);

			// A fresh list replaces Values, so entries from before the reload are dropped along
			// with any local edits.
			SortedList<int, SetResourceValue> sortedList = new SortedList<int, SetResourceValue>();
			LoadValues(Uniq, ref sortedList);
			Values = sortedList;

			dataReader.Dispose();

			return true;
		}

		private static bool LoadValues(int uniq, ref SortedList<int, SetResourceValue> list)
		{
			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.StatusSetValues.ByStatusSetKey(uniq));

			if (dataReader == null)
				return false;

			while (dataReader.Read())
			{
				SetResourceValue srv = new SetResourceValue(
					SetResourceValue.SetTypes.StatusSet,
					uniq,
					Convert.ToInt32(dataReader["Uniq"]),
					Convert.ToInt32(dataReader["Position"]),
					Convert.ToString(dataReader["Description"]),
					false
					);
				// Keyed by Position; two rows with the same position make SortedList.Add throw.
				list.Add(srv.Position, srv);
			}

			dataReader.Dispose();

			return true;
		}

		public StatusSetResource GetCopy()
		{
			// MemberwiseClone is shallow, so the copy shares the same Values list and entry
			// objects as this instance.
			return (StatusSetResource)MemberwiseClone();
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
			return RootNodeResource.RootNodeTypes.STATUSSETROOT;
		}

		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("NAME", Name);

			// Entries are written as keys like "Status1" and "Status2" in position order, the
			// format SetPropertyValues parses back.
			foreach (SetResourceValue srv in Values.Values)
				list.Add("Status" + srv.Position, srv.Description);

			return true;
		}

		public override bool SetPropertyValues(NameValueCollection list)
		{
			if (list["NAME"] == null) return false;

			_name = list["NAME"];

			List<int> positions = new List<int>();

			for (int i = 0; i < list.Count; i++)
				if (list.Keys[i].Contains("Status"))
				{
					string position = list.Keys[i].Replace("Status", "");
					int pos = 0;
					// E.g. "Status3" gives position 3. A key like "StatusX" fails parsing and
					// returns false after earlier entries in this loop have already been changed.
					if (!int.TryParse(position, out pos)) return false;

					if (Values.ContainsKey(pos))
						Values[pos].Description = list[i];
					else
					{
						// A new entry gets key 0 and the current set Uniq, which stays 0 for an
						// unsaved set until Add assigns it.
						SetResourceValue srv = new SetResourceValue(SetResourceValue.SetTypes.StatusSet, Uniq, 0, pos, list[i], true);
						Values.Add(srv.Position, srv);
					}

					positions.Add(pos);
				}

			// Positions present in Values but absent from this call, e.g. 4 when only 1 to 3 were
			// given, are queued for deletion.
			foreach (int key in Values.Keys)
				if (!positions.Contains(key))
					ToDelete.Add(Values[key]);

			string windowsPrincipal = string.Empty;
			if (list["WINDOWSPRINCIPAL"] != null)
				windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			if (IsModuleInstance && Uniq != 0)
				if (!Update(windowsPrincipal))
					return false;

			return true;
		}

		#endregion

		#region STATICS
		public override string GetDisplayValue()
		{
			return Name;
		}

		public static bool LoadList(bool isModuleInstance, ref Hashtable ht)
		{
			ht.Clear();

			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.StatusSets.All());

			if (dataReader == null)
				return false;

			while (dataReader.Read())
			{
				StatusSetResource ssr = new StatusSetResource(isModuleInstance, Convert.ToInt32(dataReader["Uniq"]));
				ssr.Name = Convert.ToString(dataReader["Name"]);

				SortedList<int, SetResourceValue> sortedList = new SortedList<int, SetResourceValue>();
				LoadValues(ssr.Uniq, ref sortedList);
				ssr.Values = sortedList;
				ht.Add(ssr.GetResourceKeyString(), ssr);
			}

			dataReader.Dispose();

			return true;
		}

		public string GetSetText(int setNumber)
		{
			if (Values.ContainsKey(setNumber))
				return Values[setNumber].Description;

			// Missing positions fall back to a generated label, e.g. 7 gives "STATUS 7".
			return "STATUS " + setNumber;
		}
		#endregion

		#region Cancel Changes
		public void CancelChanges()
		{
			// Only the entries are reverted; Name and any queued deletions are left as they are.
			if (Values != null)
				foreach (SetResourceValue v in Values.Values)
					v.CancelChanges();
		}
		#endregion
	}
}
