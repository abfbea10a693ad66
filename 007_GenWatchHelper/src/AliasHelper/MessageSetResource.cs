/*
 * Keeps one message set (a name plus descriptions kept by position) in step with the database, and
 * lets callers read and write it as name/value properties. SetPropertyValues changes Values in
 * memory and queues any positions that are gone in ToDelete; Update then saves the set row,
 * removes the queued values and saves each remaining value. Add, Update and Delete only reach the
 * database when IsModuleInstance is true; otherwise they just set PendingState. LoadList and
 * Reload rebuild Values from the database through LoadValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class MessageSetResource : ResourceBase
	{
		private string _name = string.Empty;

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Keys are each value's Position, which the "MessageN" property keys in
		/// GetPropertyValuesList and SetPropertyValues use as well.
		/// </summary>
		public SortedList<int, SetResourceValue> Values = new SortedList<int, SetResourceValue>();
		/// <summary>
		/// Filled by SetPropertyValues with values whose positions no longer appear; only Update on
		/// a module instance empties it.
		/// </summary>
		private readonly List<SetResourceValue> ToDelete = new List<SetResourceValue>();

		#region Constructors

		public MessageSetResource(bool isModuleInstance, int uniq)
			: base(isModuleInstance, ResourceTypes.MessageSet, uniq)
		{
		}

		#endregion Constructors

		#region IAliasResource Members

		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add()) return false;

			if (IsModuleInstance)
			{
                var newId = Database.ExecuteScalarAs(GenWatchHelper.GwDatabase.Procedures.Resources.MessageSets.Insert(Name), windowsPrincipal);
                
                // A null result leaves Uniq at 0, and the check below then returns false before
                // any value is saved or OnAdded fires.
                if (newId == null)
					Uniq = 0;
                else
                    Uniq = Convert.ToInt32(newId);

				if (Uniq == 0)
					return false;

				// Setting ParentUniq marks each value dirty, so its Update inserts it under the
				// new set id instead of returning early as not dirty.
				foreach (var value in Values.Values)
				{
					value.ParentUniq = Uniq;
					value.Update(windowsPrincipal);
				}
			}
			else
			{
				PendingState = PendingStates.PendingAdd;
			}

			if (OnAdded != null)
				OnAdded(this, windowsPrincipal);

			return true;
		}

		public override bool Update(string windowsPrincipal)
		{
			if (!Validate_Update()) return false;

			if (IsModuleInstance)
			{
				// The set row must report at least one affected row; otherwise queued deletes and
				// value saves are skipped.
				if (Database.ExecuteNonQueryAs(GenWatchHelper.GwDatabase.Procedures.Resources.MessageSets.Update(Uniq, Name), windowsPrincipal) <= 0)
                    return false;

				// Each queued value is taken off Values by its position before its row is deleted,
				// so values saved in the loop below no longer include it.
				while (ToDelete.Count > 0)
				{
					Values.Remove(ToDelete[0].Position);
					ToDelete[0].Delete(windowsPrincipal);
					ToDelete.RemoveAt(0);
				}
			}
			else
			{
				PendingState = PendingStates.PendingUpdate;
			}

			// Values that are not dirty return false from their own Update; that result is ignored
			// here.
			foreach (var value in Values.Values)
			{
				value.Update(windowsPrincipal);
			}

			if (OnUpdated != null)
				OnUpdated(this, windowsPrincipal);

			return true;
		}

		public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (!Validate_Delete()) return false;

			if (IsModuleInstance)
			{
				var sb = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.MessageSets.Delete(Uniq));

				// In batch mode the delete statement is handed back through sql for the caller to
				// run, and OnDeleted still fires right away.
				if (batchQuery)
					sql = sb.ToString();
				else if (Database.ExecuteNonQueryAs(sb.ToString(), windowsPrincipal) <= 0)
					return false;
			}
			else
			{
				PendingState = PendingStates.PendingDelete;
			}

			if (OnDeleted != null)
				OnDeleted(this, windowsPrincipal);

			return true;
		}

		public override bool Reload()
		{

            // Returns false when the reader is null or the key has no row, and in that case Name
            // and Values keep their current contents.
            using (var reader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.MessageSets.ByKey(Uniq)))
            {
				if (reader == null)
					return false;

				if (!reader.Read())
					return false;

				Name = Convert.ToString(reader["Name"]);

				// A new list is loaded and then assigned, so Values points to a different object
				// after the reload.
				var tmpVals = new SortedList<int, SetResourceValue>();
				LoadValues(Uniq, ref tmpVals);
				Values = tmpVals;
			}

			return true;
		}

		#endregion IAliasResource Members

		#region IAliasResource Members

		/// <summary>
		/// Adds one clean value (dirty false) for each row of the set, keyed by position; returns
		/// false only when the reader is null.
		/// </summary>
		private static bool LoadValues(int uniq, ref SortedList<int, SetResourceValue> list)
		{
			var reader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.MessageSetValues.ByMessageSetKey(uniq));

			if (reader == null)
				return false;

			while (reader.Read())
			{
				var setValue = new SetResourceValue(
					SetResourceValue.SetTypes.MessageSet
					, uniq
					, Convert.ToInt32(reader["Uniq"])
					, Convert.ToInt32(reader["Position"])
					, Convert.ToString(reader["Description"])
					, false
				);
				list.Add(setValue.Position, setValue);
			}

			reader.Dispose();
			return true;
		}

		public MessageSetResource GetCopy()
		{
			// MemberwiseClone makes a shallow copy: the copy shares the same Values list, ToDelete
			// list and event delegates with this instance.
			return (MessageSetResource)MemberwiseClone();
		}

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

		public override string GetDisplayValue()
		{
			return Name;
		}

		public override string GetResourceKeyString()
		{
			return Uniq.ToString();
		}

		public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
		{
			return RootNodeResource.RootNodeTypes.MESSAGESETROOT;
		}

		/// <summary>
		/// Adds NAME and one "MessageN" entry per value, where N is its position, after the base
		/// entries.
		/// </summary>
		public override bool GetPropertyValuesList(ref System.Collections.Specialized.NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("NAME", Name);

			foreach (SetResourceValue value in Values.Values)
			{
				list.Add("Message" + value.Position, value.Description);
			}

			return true;
		}

		public override bool SetPropertyValues(System.Collections.Specialized.NameValueCollection list)
		{
			// A list without NAME is rejected before anything changes.
			if (list["NAME"] == null)
				return false;

			_name = list["NAME"];

			var listIndexesUsed = new List<int>();

			// Example: Values has positions 1, 2 and 3, and the list has Message1 and Message4.
			// Position 1 gets the new description, position 4 is added as a new dirty value with
			// Uniq 0, and positions 2 and 3 go into ToDelete.
			for (var i = 0; i < list.Count; i++)
			{
				if (list.Keys[i].Contains("Message"))
				{
					var tmp = list.Keys[i].Replace("Message", "");
					var indx = 0;

					// A key such as "MessageX" stops processing with false, but entries handled
					// earlier have already been changed.
					if (int.TryParse(tmp, out indx) == false)
						return false;

					if (Values.ContainsKey(indx))
					{
						Values[indx].Description = list[i];
					}
					else
					{
						var value = new SetResourceValue(SetResourceValue.SetTypes.MessageSet, Uniq, 0, indx, list[i], true);
						Values.Add(value.Position, value);
					}

					listIndexesUsed.Add(indx);
				}
			}

			foreach (int key in Values.Keys)
			{
				if (!listIndexesUsed.Contains(key))
				{
					ToDelete.Add(Values[key]);
				}
			}

			var windowsPrincipal = string.Empty;
			if (list["WINDOWSPRINCIPAL"] != null)
				windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			// A set that has not been added yet (Uniq 0) is only changed in memory; Add saves it
			// later.
			if (IsModuleInstance && Uniq != 0)
				if (!Update(windowsPrincipal))
					return false;

			return true;
		}

		/// <summary>
		/// Fills ht with one resource per set row, keyed by its Uniq string, with its values
		/// loaded.
		/// </summary>
		public static bool LoadList(bool isModuleInstance, ref Hashtable ht)
		{
			ht.Clear();

            using (var reader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.MessageSets.All()))
            {
				if (reader == null)
					return false;

				while (reader.Read())
				{
					var r = new MessageSetResource(isModuleInstance, Convert.ToInt32(reader["Uniq"]));
					r.Name = Convert.ToString(reader["Name"]);

					var tmpVals = new SortedList<int, SetResourceValue>();
					LoadValues(r.Uniq, ref tmpVals);
					r.Values = tmpVals;

					ht.Add(r.GetResourceKeyString(), r);
				}
			}

			return true;
		}

		#endregion IAliasResource Members

		public string GetSetText(int setNumber)
		{
			if (Values.ContainsKey(setNumber))
				return Values[setNumber].Description;

			// Positions that have no stored value fall back to generated text, such as "Message
			// 5".
			return "Message " + setNumber;
		}

		/// <summary>
		/// Rolls back each value's unsaved description and position changes; ToDelete is not
		/// touched.
		/// </summary>
		public void CancelChanges()
		{
			if (Values == null)
				return;

			foreach (var v in Values.Values)
			{
				v.CancelChanges();
			}
		}
	}
}
