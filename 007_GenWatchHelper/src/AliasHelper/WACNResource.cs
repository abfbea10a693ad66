/*
 * Represents a WACN resource that is stored in the database through stored procedures when it is a
 * module instance, and is only flagged as pending otherwise. Add, Update and Delete each call
 * their Validate step first, then either run the procedure or set PendingState, and raise the
 * matching event only on success. The static helpers fill a Hashtable from the WACN view, find or
 * create entries for incoming resources by WACN id, and copy a WACN's alias into decoded packets.
 */
namespace GenWatchHelper.AliasHelper
{
	#region

	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Data.SqlClient;
	using System.Text;
	using System.Windows.Forms;
	using GenWatchPacketClasses;
	using GenWatchTools;
	using GwDatabase;

	#endregion

	public class WACNResource:SystemResourceBase
	{
		#region Fields

		private bool _addChildSystems;
		private string _wacnId=string.Empty;

		#endregion

		

		public WACNResource(bool isModuleInstance, int uniq, string wacnId)
			: base(isModuleInstance, ResourceTypes.Wacn, uniq)
		{
			WACNId = wacnId;
			Type = ResourceTypes.Wacn;
		}

		public string WACNId
		{
			get { return _wacnId; }
			set { _wacnId = value; }
		}

		public bool AddChildSystems
		{
			get { return _addChildSystems; }
			set { _addChildSystems = value; }
		}

		public TreeNode MySystemsRootNode=null;

		/// <summary>
		/// A module instance takes the insert's scalar result as its new Uniq, so a null or zero
		/// result counts as failure and OnAdded is not raised; otherwise the object is only marked
		/// PendingAdd.
		/// </summary>
		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add()) return false;

			if (IsModuleInstance)
			{
				object ob = Database.ExecuteScalarAs(GwDatabase.Procedures.Resources.Wacns.Insert(WACNId, Alias, AddChildSystems), windowsPrincipal);

				Uniq = ob == null ? 0 : Convert.ToInt32(ob);
				if (Uniq == 0)
					return false;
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
				// A row count of zero or less counts as failure, so OnUpdated is not raised.
				if (Database.ExecuteNonQueryAs(GwDatabase.Procedures.Resources.Wacns.Update(Uniq, Alias, AddChildSystems), windowsPrincipal) <= 0)
					return false;
			}
			else
			{
				PendingState = PendingStates.PendingUpdate;
			}
			if (OnUpdated != null)
				OnUpdated(this, windowsPrincipal);
			return true;
		}

		/// <summary>
		/// When batchQuery is true, the delete statement is not run but handed back through sql,
		/// and OnDeleted still fires, so the caller must execute it.
		/// </summary>
		public override bool Delete(ref string sql, bool batchQuery, string windowsPrincipal)
		{
			if (!Validate_Delete()) return false;

			if (IsModuleInstance)
			{
				var sb = new StringBuilder(GwDatabase.Procedures.Resources.Wacns.Delete(Uniq));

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

		/// <summary>
		/// Returns false if the reader is null or no row matches Uniq; in both the success and
		/// no-row paths the reader is disposed before returning.
		/// </summary>
		public override bool Reload()
		{
			SqlDataReader ddr = Database.ExecuteReader(GwDatabase.Views.Resources.Wacns.ByKey(Uniq));
			if (ddr == null) return false;
            
			if(ddr.Read())
			{
				WACNId = Convert.ToString(ddr["Id"]);
				Alias = Convert.ToString(ddr["Alias"]);
				AddChildSystems = Convert.ToBoolean(ddr["AddChildSystems"]);
			}
			else { ddr.Dispose(); return false; }
			ddr.Dispose();
			return true;
		}
		/// <summary>
		/// All three Validate methods return true, so Add, Update and Delete succeed or fail only
		/// on the database outcome.
		/// </summary>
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
			return WACNId;
		}
        
		public override RootNodeResource.RootNodeTypes GetMyRootNodeType()
		{
			return RootNodeResource.RootNodeTypes.WACNROOT;
		}

		/// <summary>
		/// Appends WACNID and ADDCHILDSYSTEMS after the base entries, which are the keys
		/// SetPropertyValues reads back.
		/// </summary>
		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);
            
			list.Add("WACNID", WACNId);
			list.Add("ADDCHILDSYSTEMS", Convert.ToString(AddChildSystems));
            
			return true;
		}

		/// <summary>
		/// Fails without touching these fields if any of ALIAS, WACNID or ADDCHILDSYSTEMS is
		/// missing; a module instance then persists through Update, using WINDOWSPRINCIPAL or an
		/// empty string.
		/// </summary>
		public override bool SetPropertyValues(NameValueCollection list)
		{
			if(!base.SetPropertyValues(list)) return false;

			if (list["ALIAS"] == null) return false;
			if (list["WACNID"] == null) return false;
			if(list["ADDCHILDSYSTEMS"] == null) return false;
			
			Alias = list["ALIAS"];
			_wacnId = list["WACNID"];
			_addChildSystems = Convert.ToBoolean(list["ADDCHILDSYSTEMS"]);


			var wp=string.Empty;
			if(list["WINDOWSPRINCIPAL"] != null)
				wp = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			if (IsModuleInstance)
				Update(wp);

			return true;
		}

		public override string GetDisplayValue()
		{
			// With WACNId "00abc" and Alias "North", this gives "00abc (North)"; an empty alias
			// gives just "00abc".
			return !String.IsNullOrEmpty(Alias) ? string.Concat(WACNId, " (", Alias, ")") : WACNId;
		}

		
        
		/// <summary>
		/// The table is cleared first; a module instance keys entries by WACN id, otherwise by the
		/// uniq key string, and Hashtable.Add throws on a duplicate key.
		/// </summary>
		public static bool LoadList(bool isModuleInstance, ref Hashtable ht)
		{
			ht.Clear();
			SqlDataReader ddr = Database.ExecuteReader(GwDatabase.Views.Resources.Wacns.All());

			if (ddr == null)
				return false;

			while (ddr.Read())
			{
				var wr = new WACNResource(isModuleInstance, Convert.ToInt32(ddr["Uniq"]), Convert.ToString(ddr["ID"]))
				{
					Alias = Convert.ToString(ddr["Alias"]),
					AddChildSystems = Convert.ToBoolean(ddr["AddChildSystems"])
				};


				if (isModuleInstance)
					ht.Add(wr.GetResourceKeyString(), wr);
				else
					ht.Add(wr.GetUniqKeyString(), wr);
			}
            
			ddr.Dispose();
			return true;
		}


        /// <summary>
        /// Looks entries up by WACN id, so ht must be keyed that way. An existing entry is returned
        /// with wasAdded false; a new one is created only below MaximumWacns.
        /// </summary>
        public static bool AddToList(ResourceObject resource, ref Hashtable ht, ref WACNResource wr, ref bool wasAdded)
        {
            wasAdded = false;
            if (string.IsNullOrEmpty(resource.WACNId))
            {
                wr = null;
                return false;
            }


            if (ht.Contains(resource.WACNId))
            {
                wr = (WACNResource)ht[resource.WACNId];
                return true;
            }

            //legacy servers send data without WACN information. For these
            //cases, we make up a WACN entry.
            if (ht.Count < MaximumWacns)
            {
                // Created as a module instance, so Add below inserts it into the database with an
                // empty principal before it goes into the table.
                var srw = new WACNResource(true, 0, resource.WACNId)
                {
                    Alias = "GW$" + resource.WACNId,
                    AddChildSystems = true
                };


                if (!srw.Add(""))
                    return false;

                ht.Add(srw.GetResourceKeyString(), srw);
                wasAdded = true;
                wr = srw;
                return true;
            }
            return false;

        }

		/// <summary>
		/// Returns false and leaves the packet unchanged when the WACN id is not in the table.
		/// </summary>
		public static bool AddAliasInfo(ResourceObject resource, Hashtable ht, ref GenWatch3DataPacket apacket)
		{
			if (!ht.Contains(resource.WACNId))
				return false;

			var wr = (WACNResource)ht[resource.WACNId];
			apacket.Decoder.Fields.Add("WACN ID Alias", wr.Alias);

			return true;
		}

		/// <summary>
		/// Formats as lowercase hexadecimal padded to at least five digits: 2748 gives "abc", then
		/// "00abc"; values above 0xFFFFF keep all their digits.
		/// </summary>
		public static string GetWacnString(uint wacnId)
		{
			string s = Convert.ToString(wacnId, 16);

			if (s.Length < 5)
				s = "00000".Substring(0, 5 - s.Length) + s;

			return s;
		}
	}


}
