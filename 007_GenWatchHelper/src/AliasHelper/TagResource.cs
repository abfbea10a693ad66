/*
 * Models a tag with an optional wave file and a flag for playing it, stored as one database row.
 * Module instances insert, update and delete the row straight away and then raise the matching
 * base event; other instances only record a pending state. Reload and LoadList read the same three
 * columns and dispose the reader in a finally block. The property list round-trips the flag as the
 * text "True" or "False".
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class TagResource : ResourceBase
	{
		#region VARIABLES

		private string _tag = string.Empty;
		private string _waveFilePath = string.Empty;
		private bool _playWaveFile;

		#endregion

		#region PROPERTIES

		public string Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}

		public string WaveFilePath
		{
			get { return _waveFilePath; }
			set { _waveFilePath = value; }
		}

		public bool PlayWaveFile
		{
			get { return _playWaveFile; }
			set { _playWaveFile = value; }
		}

		#endregion

		#region CONSTRUCTORS

		public TagResource(bool isModuleInstance, int uniq) : base(isModuleInstance, ResourceTypes.Tag, uniq)
		{

		}

		#endregion

		public override bool Add(string windowsPrincipal)
		{
			if (!Validate_Add())
				return false;

			if (IsModuleInstance)
			{
				// The insert returns the new key. Null or zero is treated as failure, leaving Uniq
				// at 0 without raising OnAdded.
				object result = Database.ExecuteScalarAs(
				GenWatchHelper.GwDatabase.Procedures.Resources.Tags.Insert(Tag, PlayWaveFile, WaveFilePath),
				windowsPrincipal);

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
				StringBuilder query = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.Tags.Update(Uniq, Tag, PlayWaveFile, WaveFilePath));

				// Fails when no row is affected, e.g. when the key no longer exists; OnUpdated is
				// then skipped.
				if (Database.ExecuteNonQueryAs(query.ToString(), windowsPrincipal) <= 0)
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
				StringBuilder query = new StringBuilder(GenWatchHelper.GwDatabase.Procedures.Resources.Tags.Delete(Uniq));

				// In batch mode the statement is only handed back through sql while OnDeleted
				// still fires, so the caller must run it.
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

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Tags.ByKey(Uniq));
			if (dataReader == null)
				return false;

			bool loaded = false;
			try
			{
				// Every row is read and the last one wins. loaded turns true once any row is seen,
				// so an unknown key returns false with the fields unchanged.
				while (dataReader.Read())
				{
					Tag = Convert.ToString(dataReader["Tag"]);
					PlayWaveFile = Convert.ToBoolean(dataReader["PlayWaveFile"]);
					WaveFilePath = Convert.ToString(dataReader["WaveFilePath"]);
					loaded = true;
				}
			}
			finally
			{
				dataReader.Dispose();
			}

			return loaded;
		}

		#region Copying

		/// <summary>
		/// Shallow copy; this class's three fields are strings or a bool, so setting them on the
		/// copy leaves this instance unchanged.
		/// </summary>
		public TagResource GetCopy()
		{
			return (TagResource)MemberwiseClone();
		}

		#endregion Copying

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
			return RootNodeResource.RootNodeTypes.TAGROOT;
		}

		public override bool GetPropertyValuesList(ref NameValueCollection list)
		{
			base.GetPropertyValuesList(ref list);

			list.Add("TAG", Tag);
			// Stored via bool.ToString, which Convert.ToBoolean in SetPropertyValues parses back.
			list.Add("PLAYWAVEFILE", PlayWaveFile.ToString());
			list.Add("WAVEFILEPATH", WaveFilePath);

			return true;
		}

		public override bool SetPropertyValues(NameValueCollection list)
		{
			// All three keys are required; a missing one returns false before anything is changed.
			if (list["TAG"] == null) return false;
			if (list["PLAYWAVEFILE"] == null) return false;
			if (list["WAVEFILEPATH"] == null) return false;

			_tag = list["TAG"];
			// Text other than true or false (case-insensitive) makes Convert.ToBoolean throw
			// FormatException, after _tag has already been set.
			_playWaveFile = Convert.ToBoolean(list["PLAYWAVEFILE"]);
			_waveFilePath = list["WAVEFILEPATH"];

			string windowsPrincipal = string.Empty;
			if (list["WINDOWSPRINCIPAL"] != null)
				windowsPrincipal = Convert.ToString(list["WINDOWSPRINCIPAL"]);

			// Saves at once only for a stored module instance; otherwise the values stay in memory
			// until Add.
			if (IsModuleInstance && Uniq != 0)
				if (!Update(windowsPrincipal))
					return false;

			return true;
		}

		#endregion

		#region STATICS
		public override string GetDisplayValue()
		{
			return Tag;
		}

		public static bool LoadList(bool isModuleInstance, ref Hashtable ht)
		{
			ht.Clear();

			SqlDataReader dataReader = null;

			dataReader = Database.ExecuteReader(GenWatchHelper.GwDatabase.Views.Resources.Tags.All());
			if (dataReader == null)
				return false;

			try
			{
				while (dataReader.Read())
				{
					TagResource tr = new TagResource(isModuleInstance, Convert.ToInt32(dataReader["Uniq"]));
					tr.Tag = Convert.ToString(dataReader["Tag"]);
					tr.PlayWaveFile = Convert.ToBoolean(dataReader["PlayWaveFile"]);
					tr.WaveFilePath = Convert.ToString(dataReader["WaveFilePath"]);
					// Keyed by Uniq text; a duplicate key makes Hashtable.Add throw, and the
					// finally block still disposes the reader.
					ht.Add(tr.GetResourceKeyString(), tr);
				}
			}
			finally
			{
				dataReader.Dispose();
			}

			return true;
		}
		#endregion
	}
}
