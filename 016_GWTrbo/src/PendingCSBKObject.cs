/*
 * Tracks CSBKs waiting to be sent and the queued operations that change that set. A
 * PendingCSBKObject records the CSBK's fields and creation time and derives a string key.
 * CreateKeyFromCallPacket builds the same shape of key from a call-status packet, so a matching
 * pending entry can be found. Each PreambleQueueAction subclass applies one operation (add, remove
 * or send) to a SortedList of pending objects keyed by that string.
 */
using System;

namespace GW_Trbo 
{
    /// <summary>
    /// Stores the information needed to track a CSBK that probably wants to use preambles
    /// </summary>
    public class PendingCSBKObject
    {
        public CSBKHeader.CSBKHeaderOpcodes Opcode;
        public ExtendedFunction.Operations ExtFunctionOp;
        public uint SourceID;
        public uint TargetID;
        public int Slot;
        public DateTime CreatedTime;
        public uint SourcePeerID;
        public uint TargetPeerID;
        public bool isCapPlus;
        public byte SequenceNumber;
        public PendingCSBKObject(CSBKHeader.CSBKHeaderOpcodes opcode, ExtendedFunction.Operations extFuncOp, uint srcId, uint tgtId, int slot, uint sourcepeer, uint targetpeer, bool isCapPlus, byte sequenceNumber)
        {
            Opcode = opcode;
            ExtFunctionOp = extFuncOp;
            SourceID = srcId;
            TargetID = tgtId;
            Slot = slot;
            CreatedTime = DateTime.Now;
            SourcePeerID = sourcepeer;
            TargetPeerID = targetpeer;
            SequenceNumber = sequenceNumber;
            this.isCapPlus = isCapPlus;
        }

        /// <summary>
        /// With isCapPlus set, the key holds only source peer, source ID and target ID. Otherwise
        /// target peer and slot are added, e.g. "100-5-9-200-1" for peers 100 and 200, IDs 5 and 9,
        /// slot 1.
        /// </summary>
        public string Key
        {
            get
            {
                if (isCapPlus)
                {
                    return string.Format("{0}-{1}-{2}", SourcePeerID, SourceID, TargetID);
                }
                else
                {
                    return string.Format("{0}-{1}-{2}-{3}-{4}", SourcePeerID, SourceID, TargetID, TargetPeerID, Slot);
                }
            }
        }

        /// <summary>
        /// Must produce the same string as Key for a lookup to match. i_peerID fills the
        /// target-peer position and ChannelNumber + 1 the slot position, so ChannelNumber 0 matches
        /// an object stored with Slot 1.
        /// </summary>
        public static string CreateKeyFromCallPacket(RCM_CALL_TRANSMISSION_STATUS callPacket, bool isCapPlus)
        {
            if (isCapPlus)
            {
                return string.Format("{0}-{1}-{2}", callPacket.SourcePeerID.PeerID, callPacket.SourceID, callPacket.TargetID);
            }
            else
            {
                return string.Format("{0}-{1}-{2}-{3}-{4}", callPacket.SourcePeerID.PeerID, callPacket.SourceID, callPacket.TargetID, callPacket.i_peerID, callPacket.ChannelNumber+1);
            }
        }

        public bool IsTimedOut
        {
            get
            {
                // Uses the local clock. The object counts as timed out only once more than 8
                // seconds have passed since construction, so at exactly 8 it is still live.
                return ((DateTime.Now - CreatedTime).TotalSeconds > 8);
            }
        }
    }

    /// <summary>
    /// Base of the queued operations. Action and Key are fixed at construction, and DoAction
    /// applies the operation to the list passed in.
    /// </summary>
    public abstract class PreambleQueueAction
    {
        public enum Actions
        {
            Add,
            Remove,
            Send
        }

        private Actions _Action;
        private string _Key;
        public abstract void DoAction(ref System.Collections.Generic.SortedList<string, PendingCSBKObject> outstandingPreambles);

        public Actions Action
        {
            get { return _Action; }
        }

        public string Key
        {
            get { return _Key; }
        }

        public PreambleQueueAction(Actions action, string key)
        {
            _Action = action;
            _Key = key;
        }
    }

    public class PreambleQueueAdd : PreambleQueueAction
    {
        public PendingCSBKObject CSBK;

        public PreambleQueueAdd(PendingCSBKObject csbk)
            : base(Actions.Add, csbk.Key)
        {
            CSBK = csbk;
        }

        /// <summary>
        /// If the key is already present, the first object is kept and this one is dropped.
        /// </summary>
        public override void DoAction(ref System.Collections.Generic.SortedList<string, PendingCSBKObject> outstandingPreambles)
        {
            if (!outstandingPreambles.ContainsKey(this.Key))
            {
                outstandingPreambles.Add(this.Key, CSBK);
            }
        }
    }

    public class PreambleQueueRemove : PreambleQueueAction
    {
        public PreambleQueueRemove(string key)
            : base(Actions.Remove, key)
        {
        }

        public override void DoAction(ref System.Collections.Generic.SortedList<string, PendingCSBKObject> outstandingPreambles)
        {
            // Removing an absent key does nothing.
            if (outstandingPreambles.ContainsKey(this.Key))
            {
                outstandingPreambles.Remove(this.Key);
            }
        }
    }

    public class PreambleQueueSend : PreambleQueueAction
    {
        public PeerIDField PeerID;
        public int Slot;

        private PeerManager _peerManager;

        public PreambleQueueSend(string key, PeerIDField peerid, int slot, PeerManager peerManager)
            : base(Actions.Send, key)
        {
            PeerID = peerid;
            Slot = slot;
            _peerManager = peerManager;
        }

        /// <summary>
        /// Sends only when the key is still pending and the peer is known to the peer manager. If
        /// the peer is missing, the entry stays pending for a later send or removal.
        /// </summary>
        public override void DoAction(ref System.Collections.Generic.SortedList<string, PendingCSBKObject> outstandingPreambles)
        {
            if (!outstandingPreambles.ContainsKey(this.Key))
            {
                return;
            }

            // PeerListLock is held across the lookup and the send.
            lock (_peerManager.PeerListLock)
            {
                if (_peerManager.Peers.ContainsKey(PeerID.SiteAndPeerID))
                {
                    PendingCSBKObject cp = outstandingPreambles[this.Key];
                    // The slot comes from this action, not from the stored object's Slot; every
                    // other CSBK field comes from the pending object.
                    _peerManager.Peers[PeerID.SiteAndPeerID].SendCSBK(cp.Opcode, cp.ExtFunctionOp, cp.SourceID, cp.TargetID, Slot, cp.SequenceNumber);
                    // Removed only after sending, so the same pending CSBK is not sent a second
                    // time.
                    outstandingPreambles.Remove(this.Key);
                }
            }
        }

    }
}
