/*
 * Models the WACN level above systems and carries push-to-talk state changes up from each system.
 * A system's PTT event passes through P25SystemList, then the owning P25Wacn, then P25WacnList,
 * and each re-raises it only when it has a subscriber. Both lists can be read by hex text, and
 * like every resource list they create an entry for an id they do not yet hold.
 */
using System;
using System.Globalization;
using DorneFen.SystemResources.Calls;

namespace DorneFen.SystemResources
{
    [Serializable()]
    public class P25Wacn : P25BaseResource
    {
        [NonSerialized()]
        private EventHandler<PttStateChangedEventArgs> wacnOnPttStateChanged;

        public int WacnId;
        [NonSerialized()]
        public P25SystemList Systems;

        public string WacnIdHex
        {
            // Always at least five uppercase hex digits: 0xA4397 gives "A4397" and 0x123 gives
            // "00123".
            get { return WacnId.ToString("X5"); }
        }

        public event EventHandler<PttStateChangedEventArgs> OnPttStateChanged
        {
            add { wacnOnPttStateChanged += value; }
            remove { wacnOnPttStateChanged -= value; }
        }

        public P25Wacn(int uniq, int wacnId)
        {
            Uniq = uniq;
            WacnId = wacnId;
            Systems = new P25SystemList(this);
            Systems.OnAddOrLoadResource += (s, e) => AddOrLoadResource(e.Resource);
            Systems.OnDeleteResource += (s, e) => DeleteResource(e);
            Systems.OnPttStateChanged += (s, e) => { if (wacnOnPttStateChanged != null) wacnOnPttStateChanged(s, e); };
        }
    }

    /// <summary>
    /// The WACNs seen, by id; the DIP and the codewords name them by hex text (e.g. "A4397").
    /// </summary>
    [Serializable()]
    public class P25WacnList : P25ResourceList<int, P25Wacn>
    {
        [NonSerialized()]
        private EventHandler<PttStateChangedEventArgs> listOnPttStateChanged;

        public P25Wacn this[string wacnIdHex]
        {
            // Parses plain hex without a 0x prefix, so "A4397" reads id 0xA4397. Text that is not
            // hex throws FormatException, and an unknown id is created through the int indexer.
            get { return this[int.Parse(wacnIdHex, NumberStyles.HexNumber)]; }
        }

        public event EventHandler<PttStateChangedEventArgs> OnPttStateChanged
        {
            add { listOnPttStateChanged += value; }
            remove { listOnPttStateChanged -= value; }
        }

        protected override P25Wacn Create(int id)
        {
            P25Wacn wacn = new P25Wacn(0, id);
            // The PTT hook is added here, before the base AutoAdd wires the other events and runs
            // AddOrLoad.
            wacn.OnPttStateChanged += (s, e) => { if (listOnPttStateChanged != null) listOnPttStateChanged(s, e); };
            return wacn;
        }
    }

    [Serializable()]
    public class P25SystemList : P25ResourceList<short, P25System>
    {
        [NonSerialized()]
        private EventHandler<PttStateChangedEventArgs> listOnPttStateChanged;

        public P25Wacn ParentWacn;

        public P25System this[string systemIdHex]
        {
            // Accepts at most four hex digits. Parsing into a short maps "FFFF" to -1, so ids
            // above 7FFF become negative keys.
            get { return this[short.Parse(systemIdHex, NumberStyles.HexNumber)]; }
        }

        public event EventHandler<PttStateChangedEventArgs> OnPttStateChanged
        {
            add { listOnPttStateChanged += value; }
            remove { listOnPttStateChanged -= value; }
        }

        public P25SystemList(P25Wacn parentWacn)
        {
            ParentWacn = parentWacn;
        }

        protected override P25System Create(short id)
        {
            P25System system = new P25System(ParentWacn, 0, id);
            system.OnPttStateChanged += (s, e) => { if (listOnPttStateChanged != null) listOnPttStateChanged(s, e); };
            return system;
        }
    }
}
