/*
 * Provides the shared base for every network element: an integer id, a display name, a parent link
 * and a cached tree node. Id changes pass through the IdChange event, whose handlers can veto
 * them, and name changes raise NameChange. Serialization writes only Id and Name, so parent links
 * come back only when something sets them after loading. Update, BeginUpdate and EndUpdate let a
 * derived class fold many changes into one OnUpdate call.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Serialization;
using DrasaRex.Message;

namespace DrasaRex.Model
{
    [Serializable]
    public class Equipment : ISerializable 
    {
        int fId;
        [NonSerialized]
        Equipment fParent;
        string fName = string.Empty;
        [NonSerialized]
        TreeNode fTreeNode;
        DrasaRex.Collections.EventList<string> fMessages = new DrasaRex.Collections.EventList<string>();
        public DrasaRex.Collections.EventList<string> Messages
        {
            get { return fMessages; }
            set { fMessages = value; }
        }
        public event EventHandler NameChange;
        public event IdChangeEventHander IdChange;
        [NonSerialized]
        bool fUpdating;
        bool fUpdated;

        public void SendMessage(Message.Message m)
        {

        }

        public Equipment()
        {
        }

        public Equipment(Equipment parent, int id)
        {
            fParent = parent;
            fId = id;
        }

        /// <summary>
        /// The node is built once and reused, so its text is the name at the first call. Tag points
        /// back to this object so a selected node leads to its equipment, and derived classes
        /// rebuild the children under this same node.
        /// </summary>
        public virtual TreeNode TreeNodes()
        {
            if (fTreeNode == null)
            {
                fTreeNode = new TreeNode(fName);
                fTreeNode.Tag = this;
            }

            return fTreeNode;
        }

        public string Name
        {
            get
            {
                return fName;
            }
            set
            {
                fName = value;
                if (NameChange != null) NameChange(this, new EventArgs());
            }
        }

        public Equipment Parent
        {
            get
            {
                return fParent;
            }
            internal set
            {
                fParent = value;
            }
        }

        internal void SetParent(Equipment p)
        {
            fParent = p;
        }

        public int Id
        {
            get
            {
                return fId;
            }
            set
            {

                // Every handler sees the same args object, so any of them can set Cancel and keep
                // the old id. With no handlers the new value is always taken.
                if (IdChange != null)
                {
                    IdChangeEventArgs args = new IdChangeEventArgs(fId,value);
                    IdChange(this, args);
                    if (!args.Cancel) fId = value;
                }
                else
                    fId = value;

            }
        }

        /// <summary>
        /// Two elements are equal when id and name match and they share the very same parent
        /// object, or both have none.
        /// </summary>
        public override bool Equals(object obj)
        {
            Equipment e = obj as Equipment;
            if (e == null) return false;

            if (fId.Equals(e.fId) && fName.Equals(e.fName))
            {
                if (fParent != null)
                {
                    return object.ReferenceEquals(fParent, e.fParent);
                }
                else
                    return e.fParent == null;
            }
            else
                return false;
        }

        /// <summary>
        /// Hashing by id alone stays consistent with Equals, because equal elements always share an
        /// id.
        /// </summary>
        public override int GetHashCode()
        {
            return fId.GetHashCode();
        }

        /// <summary>
        /// Builds a path from the root down. A parentless LACN named "System 1" with id 1 gives
        /// "DrasaRex.Model.LACN(System 1,1)", and an RFSS with id 2 under it appends
        /// ":DrasaRex.Model.RFSS(RFSS 2,2)".
        /// </summary>
        public override string ToString()
        {
            string name = string.Empty;

            if (fParent != null)
                name = fParent.ToString();

            if (name != string.Empty)
                name += ":";

            name += this.GetType().ToString() + "(";

            if (fName != string.Empty)
                name += fName + ",";

            name += fId.ToString() + ")";

            return name;
        }
    
        /// <summary>
        /// Restores only id and name; the parent and tree node start null, and Messages is a fresh
        /// empty list.
        /// </summary>
        protected Equipment(SerializationInfo info, StreamingContext context)
        {
            fId = info.GetInt32("Id");
            fName = info.GetString("Name");
        }

        /// <summary>
        /// Derived classes that save more call this first, as LACN does, so Id and Name are always
        /// present.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Id", fId);
            info.AddValue("Name", fName);
        }

        /// <summary>
        /// Marks the element changed. Outside a BeginUpdate/EndUpdate pair OnUpdate runs at once;
        /// inside one it waits for EndUpdate.
        /// </summary>
        protected void Update()
        {
            fUpdated = true;
            if (fUpdating) return;

            OnUpdate();
        }

        /// <summary>
        /// A single flag, not a counter, so pairs don't nest: the first EndUpdate ends the batch.
        /// </summary>
        public void BeginUpdate()
        {
            fUpdating = true;
        }

        /// <summary>
        /// Does nothing without a prior BeginUpdate, and runs OnUpdate at most once however many
        /// Update calls came in between.
        /// </summary>
        public void EndUpdate()
        {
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
            get
            {
                return fUpdating;
            }
        }

        protected virtual void OnUpdate()
        {

        }
    }

    public class IdChangeEventArgs : EventArgs
    {
        int fOldId;
        int fNewId;
        bool fCancel;

        public int OldId
        {
            get
            {
                return fOldId;
            }
        }

        public int NewId
        {
            get
            {
                return fNewId;
            }
        }

        public bool Cancel
        {
            get
            {
                return fCancel;
            }
            set
            {
                fCancel = value;
            }
        }

        public IdChangeEventArgs(int oldid, int newid)
        {
            fOldId = oldid;
            fNewId = newid;
            fCancel = false;
        }
    }
}
