/*
 * Holds one numbered entry of a message set or a status set, and saves it through the matching
 * procedures picked by SetType. Changes to Position and Description mark it dirty and keep the
 * value from before the first change, so CancelChanges can roll it back. Update writes only dirty
 * entries: it inserts when Uniq is 0 and updates otherwise, and outside the service scope it just
 * clears the dirty flag without touching the database.
 */
using System;
using System.Text;

namespace GenWatchHelper.AliasHelper
{
	public class SetResourceValue
	{
		public enum SetTypes
		{
			MessageSet,
			StatusSet
		}

		private bool misDirty = false;

		public SetTypes SetType;
		private int mParentUniq;
		private int mUniq;
		/// <summary>
		/// Stored as object so that null can mean no change has been recorded since the entry was
		/// last clean.
		/// </summary>
		private object mPrevPosition;
		private int mPosition;
		private object mPrevDescription;
		public string mDescription;

		/// <summary>
		/// Setting it to false also forgets the saved previous values, so a later CancelChanges has
		/// nothing to restore.
		/// </summary>
		private bool isDirty
		{
			get { return misDirty; }
			set
			{
				if (!value)
				{
					mPrevDescription = null;
					mPrevPosition = null;
				}

				misDirty = value;
			}
		}

		#region Properties

		public int ParentUniq
		{
			get { return mParentUniq; }
			// Marks the entry dirty without saving a previous value, so CancelChanges cannot undo
			// a parent change.
			set
			{
				mParentUniq = value;
				isDirty = true;
			}
		}

		public int Uniq
		{
			get { return mUniq; }
			set { mUniq = value; }
		}

		public int Position
		{
			get { return mPosition; }
			set
			{
				if (mPosition != value)
				{
					// Only the first change saves the old value. For example, 1 to 2 to 3 saves 1,
					// and CancelChanges goes back to 1.
					if (mPrevPosition == null)
						mPrevPosition = mPosition;
					isDirty = true;
					mPosition = value;
				}
			}
		}

		public string Description
		{
			get { return mDescription; }
			set
			{
				// A case-sensitive comparison, so a change that only alters letter case still
				// counts as an edit.
				if (String.Compare(mDescription, value, false) != 0)
				{
					if (mPrevDescription == null)
						mPrevDescription = mDescription;
					isDirty = true;
					mDescription = value;
				}
			}
		}

		#endregion Properties

		public SetResourceValue(SetTypes setType, int setUniq, int uniq, int position, string description, bool dirty)
		{
			SetType = setType;
			mParentUniq = setUniq;
			mUniq = uniq;
			mPosition = position;
			mDescription = description;
			// Goes through the property, so an entry built with dirty false starts with no saved
			// previous values.
			isDirty = dirty;
		}

		public void CancelChanges()
		{
			if (mPrevDescription != null)
				mDescription = (String)mPrevDescription;

			if (mPrevPosition != null)
				mPosition = (int)mPrevPosition;

			isDirty = false;
		}

		/// <summary>
		/// Adds or updates a set value.
		/// </summary>
		/// <returns>Returns true if the value was saved; otherwise, returns false.</returns>
		public bool Update(string windowsPrincipal)
		{
			// A clean entry reports false, the same result as a failed save.
			if (!isDirty)
				return false;

			if (mParentUniq == 0)
				return false;

            // Handle the case where this code runs on the client and not within the service.
            if (!GWCommon.IsServiceScope())
            {
                isDirty = false;
                return true;
            }

			var returnMsg = "Successful";
			var sb = new StringBuilder();

			// Insert new value
			if (mUniq == 0)
			{
				object newId = null;
				
				string query = SetType == SetTypes.MessageSet ? GenWatchHelper.GwDatabase.Procedures.Resources.MessageSetValues.Insert(this.mParentUniq, this.mPosition, this.mDescription) : GenWatchHelper.GwDatabase.Procedures.Resources.StatusSetValues.Insert(this.mParentUniq, this.mPosition, this.mDescription);
                try
				{
                    newId = Database.ExecuteScalarAs(query, windowsPrincipal);
				}
				catch (System.Data.SqlClient.SqlException)
				{
					return false;
				}
				
				mUniq = Convert.ToInt32(newId);
				isDirty = false;
				return true;
			}
			// Update existing value
			else
			{
				if (SetType == SetTypes.MessageSet)
					sb.Append(GenWatchHelper.GwDatabase.Procedures.Resources.MessageSetValues.Update(this.Uniq, this.mPosition, this.mDescription));
				
                else
                    sb.Append(GenWatchHelper.GwDatabase.Procedures.Resources.StatusSetValues.Update(this.Uniq, this.mPosition, this.mDescription));
				
                // A SqlException leaves the entry dirty, and its message replaces "Successful", so
                // the comparison below returns false.
                try
                {
                    Database.ExecuteNonQueryAs(sb.ToString(), windowsPrincipal);
                    isDirty = false;
				}
				catch (System.Data.SqlClient.SqlException e)
				{
					returnMsg = e.Message;
				}
			}

			return GWCommon.StringCompare("Successful", returnMsg);
		}

        /// <summary>
        /// Deletes a set value.
        /// </summary>
        /// <returns>Returns true if Delete was successful; otherwise, returns false.</returns>
        public bool Delete(string windowsPrincipal)
		{
			var sb = new StringBuilder();
			
			if (this.SetType == SetTypes.MessageSet)
				sb.Append(GenWatchHelper.GwDatabase.Procedures.Resources.MessageSetValues.Delete(this.Uniq));
			
            else
                sb.Append(GenWatchHelper.GwDatabase.Procedures.Resources.StatusSetValues.Delete(this.Uniq));
			
            try
			{
                Database.ExecuteNonQueryAs(sb.ToString(), windowsPrincipal);
			}
			catch (System.Data.SqlClient.SqlException)
			{
				return false;
			}

            return true;
		}
	}
}
