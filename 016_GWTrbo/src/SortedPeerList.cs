/*
 * Keeps peers sorted by a numeric key and maintains a second index from each peer's endpoint
 * string to that key, so a peer can be found from its endpoint. The New-suffixed add and remove
 * methods update both indexes together. The inherited Add and Remove change only the base list and
 * leave the endpoint index out of step. RemoveAtAndNotify raises ListChanged for peers whose state
 * is Established or Disconnect, then removes them.
 */
using System;
using System.Collections.Generic;

namespace GW_Trbo
{
    public class SortedPeerList : SortedList<uint, Peer>
    {
        #region Properties
        /// <summary>
        /// Keyed by IPEndPoint.ToString(), so lookups must pass that same text form; the values are
        /// keys into the base list.
        /// </summary>
        private SortedList<string, uint> PeersByIpEndPoint = new SortedList<string,uint>();
        #endregion

        #region PeerListChangeEvents
        public delegate void ListChangedHandler(object sender, PeerListChangedEventArgs e);
        public event ListChangedHandler ListChanged;

        protected virtual void OnListChanged(PeerListChangedEventArgs e)
        {
            if (ListChanged != null)
            {
                ListChanged(this, e);
            }
        }

        #endregion

        public void AddNew(uint key, Peer value)
        {
            base.Add(key, value);
            // This runs after base.Add, so a duplicate key throws ArgumentException before the
            // index is touched. Endpoint strings must also be unique, or this Add throws.
            PeersByIpEndPoint.Add(value.ipEndPoint.ToString(), key);
        }

        public void RemoveNew(uint key)
        {
            // The index entry is removed first because its key is read from the peer, which is
            // gone after base.Remove. A missing key throws KeyNotFoundException here, before
            // anything changes.
            PeersByIpEndPoint.Remove(this[key].ipEndPoint.ToString());
            base.Remove(key);
        }

        public void RemoveAtNew(int index)
        {
            // Values[index] throws ArgumentOutOfRangeException for a bad index before either
            // collection is modified.
            PeersByIpEndPoint.Remove(this.Values[index].ipEndPoint.ToString());
            base.RemoveAt(index);
        }

        //Note: For the following to work this list must have status callbacks pointing there!
        public void RemoveAtAndNotify(int index)
        {
            // Only Established and Disconnect peers trigger PeerRemoved. The event fires before
            // removal, so handlers still find the peer in the list and receive its
            // ModeAndServices.
            if (this.Values[index].LEState == Peer.LEStates.Established ||
                this.Values[index].LEState == Peer.LEStates.Disconnect)
            {
                OnListChanged(new PeerListChangedEventArgs(PeerListChangedEventArgs.ChangeTypes.PeerRemoved, this.Values[index],
                    this.Values[index].ModeAndServices));
            }
            RemoveAtNew(index);          
        }

        public Peer GetPeerByIpEndPoint(string endPoint)
        {
            // Returns null when the string is unknown or maps to a key that is no longer in the
            // list.
            if(PeersByIpEndPoint.ContainsKey(endPoint) && this.ContainsKey(PeersByIpEndPoint[endPoint]))
            {
                return this[PeersByIpEndPoint[endPoint]];
            }
            return null;
        }

        public void UpdateIpEndPointIndexing(uint key, System.Net.IPEndPoint endPoint)
        {
            if (this.ContainsKey(key))
            {
                Peer peer = this[key];
                // Must run while peer.ipEndPoint still holds the old endpoint, because that is the
                // entry removed; the peer's own endpoint is not changed here.
                if (PeersByIpEndPoint.ContainsKey(peer.ipEndPoint.ToString()))
                {
                    PeersByIpEndPoint.Remove(peer.ipEndPoint.ToString());
                }
                // If the new endpoint string is already indexed for some key, nothing is added,
                // and this peer then cannot be found through GetPeerByIpEndPoint.
                if (!PeersByIpEndPoint.ContainsKey(endPoint.ToString()))
                {
                    PeersByIpEndPoint.Add(endPoint.ToString(), key);
                }
            }
        }
    }

    public class PeerListChangedEventArgs : EventArgs
    {
        #region enums
        public enum ChangeTypes { PeerAdded, PeerRemoved, PeerStatusChanged };
        #endregion

        #region properties
        public ChangeTypes ChangeType;
        public Peer ChangedPeer;
        public PeerModeAndServices NewModeAndServices;
        #endregion

        public PeerListChangedEventArgs(ChangeTypes type, Peer changed, PeerModeAndServices modeAndServices)
        {
            ChangeType = type;
            ChangedPeer = changed;
            NewModeAndServices = modeAndServices;
        }

    }
}
