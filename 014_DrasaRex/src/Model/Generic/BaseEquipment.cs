/*
 * Holds an equipment item's name and identifier, raising NameChange on every name assignment and
 * letting IdChange handlers veto an identifier change. Equality and hashing use the identifier
 * alone. A lazily built tree node points back to the item, and BeginUpdate/EndUpdate fold several
 * Update calls into one OnUpdate.
 */
using System;

namespace DrasaRex.Model.Generic
{
	[Serializable]
	public class BaseEquipment<T> : System.Runtime.Serialization.ISerializable
	{
		private string fName = string.Empty;
		private T fId;
		[NonSerialized]
		private System.Windows.Forms.TreeNode fTreeNode = null;

		public event EventHandler NameChange;
		public event IdChangeEventHander<T> IdChange;

		public string Name
		{
			get { return fName; }
			set
			{
				fName = value;
				if (NameChange != null)
				{
					NameChange(this, new EventArgs());
				}
			}

		}

		public T Id
		{
			get
			{
				return fId;
			}
			set
			{
				// With no handlers the id is stored directly; otherwise any handler that sets
				// Cancel keeps the old id.
				if (IdChange != null)
				{
					IdChangeEventArgs<T> e = new IdChangeEventArgs<T>(fId, value);
					IdChange(this, e);
					if (!e.Cancel)
					{
						fId = value;
					}
				}
				else
				{
					fId = value;
				}
			}
		}

		public override bool Equals(object obj)
		{
			BaseEquipment<T> o = obj as BaseEquipment<T>;
			// Name is ignored, so two items with equal ids compare equal.
			return o != null && this.fId.Equals(o.fId);
		}

		public override int GetHashCode()
		{
			return fId.GetHashCode();
		}

		public override string ToString()
		{
			string aux = string.Empty;
			aux = aux + this.GetType().ToString() + "(";
			if (fName != string.Empty)
			{
				aux = aux + fName + ",";
			}
			aux = aux + fId.ToString() + ")";
			return aux;
		}

		public BaseEquipment()
		{
		}

		public BaseEquipment(T id)
		{
			fId = id;
		}

		public virtual System.Windows.Forms.TreeNode TreeNodes()
		{
			// The node is built once with the name current at that moment; this class never
			// refreshes its text on a later rename.
			if (fTreeNode == null)
			{
				fTreeNode = new System.Windows.Forms.TreeNode(fName);
				fTreeNode.Tag = this;
			}
			return fTreeNode;
		}

		protected BaseEquipment(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			fName = info.GetString("Name");
			fId = (T)info.GetValue("Id", typeof(T));
		}

		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("Id", fId);
			info.AddValue("Name", fName);
		}
		[NonSerialized()]
		private bool fUpdating = false;
		private bool fUpdated = false;

		protected void Update()
		{
			// Recorded even while batching, so EndUpdate calls OnUpdate only if something changed.
			fUpdated = true;
			if (fUpdating)
			{
				return;
			}
			OnUpdate();
		}

		public void BeginUpdate()
		{
			fUpdating = true;
		}

		public void EndUpdate()
		{
			// Batches don't nest: an unmatched EndUpdate does nothing, and the first EndUpdate
			// ends the batch.
			if (fUpdating)
			{
				fUpdating = false;
				if (fUpdated)
				{
					OnUpdate();
					fUpdated = false;
				}
			}
		}

		public bool Updating
		{
			get { return fUpdating; }
		}

		protected virtual void OnUpdate()
		{
		}
	}
}
