using System;

namespace DrasaRex.DB
{
    /// <summary>
    /// An item of the DB queue; it is kept on disk while the queue waits for the server,
    /// so it is serializable.
    /// </summary>
    [Serializable]
    public abstract class DBQItem : IDBExecuteItem
    {
        private bool fImmediate;

        protected DBQItem(bool immediate) { fImmediate = immediate; }

        public bool Immediate
        {
            get { return fImmediate; }
            set { fImmediate = value; }
        }

        /// <summary>
        /// Runs the item against the server; false when the server cannot be reached (the item
        /// stays queued). A statement that fails throws.
        /// </summary>
        public abstract bool Execute(String connectstring);
    }
}
