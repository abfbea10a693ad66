/*
 * Carries the old and new identifiers to IdChange handlers; Cancel starts false, and setting it
 * true makes BaseEquipment keep the old identifier.
 */
using System;
namespace DrasaRex.Model.Generic
{
	public class IdChangeEventArgs<T> : EventArgs
	{
		private T fOldId;
		private T fNewId;
		private bool fCancel;

		public T OldId
		{
			get { return fOldId; }
		}

		public T NewId
		{
			get { return fNewId; }
		}

		public bool Cancel
		{
			get { return fCancel; }
			set { fCancel = value; }
		}

		public IdChangeEventArgs(T oldid, T newid)
		{
			fOldId = oldid;
			fNewId = newid;
			fCancel = false;
		}
	}
}
