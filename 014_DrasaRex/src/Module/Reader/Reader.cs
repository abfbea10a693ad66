/*
 * Publishes data from a reader into PolyLibrary titles, one per configured client, keyed by client
 * address. Open builds the titles from ServerSettings, so those settings must be set first.
 * PublishData then sends each packet to the wildcard title and to the sender's own title, and
 * Close shuts them all down. DefaultCMAFFilter passes byte arrays through unchanged for every CMAF
 * user.
 */
using System;
using System.Collections.Generic;
using System.Net;
using DrasaRex.CMAF;
using DrasaRex.Net;
using DrasaRex.Net.Poly;
using Genesis.Utility;

namespace DrasaRex.Module.Reader
{
	public class Reader : IDisposable
	{
		public object Tag;

		private ServerSettings fServerSettings;
		public ServerSettings ServerSettings { get { return fServerSettings; } set { fServerSettings = value; } }
		private string fClientBaseName;
        /// <summary>
        /// Keyed by client address; an IPAddress.Any entry receives every published packet. All
        /// access locks on this dictionary.
        /// </summary>
        private Dictionary<IPAddress, PolyTitle> fTitles = new Dictionary<IPAddress, PolyTitle>();

        public Reader()
		{
		}

		public Reader(ServerSettings dir, string baseName)
		{
            fServerSettings = dir;
            fClientBaseName = baseName;
		}

   		//Do your initialization here (instead of the constructor)
		public virtual void Open(PolyLibrary library)
		{
            // The parameterless constructor leaves fServerSettings null, so Open then throws on
            // reading Clients.
            lock (fTitles)
            {
                foreach (ClientSettings c in fServerSettings.Clients)
                {
                    // Title name is the base name, a backslash, then the client's pipe.
                    PolyTitle pt = library.PublishTitle(fClientBaseName + "\\" + c.Pipe);
                    CMAFUser[] cmafUsers = CMAFUser.Translate(c.CMAF);
                    foreach (CMAFUser user in cmafUsers)
                        pt.AddVersion(user.Name, user.Persistant, this.CreateCMAFFilter(user));
                    // A later client with the same address replaces the earlier map entry.
                    fTitles[c.Address] = pt;
                }
            }
		}

		public event NetReceiverEventHandler PacketReceived;

		//Call this to get your data back to the system
		protected void PublishData(IPAddress address, byte[] enc)
		{
			//publish data to the appropriate titles
            lock (fTitles)
            {
                if (fTitles.ContainsKey(IPAddress.Any))
                {
                    fTitles[IPAddress.Any].Send(enc);
                }
                if (fTitles.ContainsKey(address))
                {
                    fTitles[address].Send(enc);
                }
            }
		}

		private void fUDP_PacketReceived(object sender, NetReceiverEventArgs e)
		{
            // Relays to PacketReceived with the reader, not the original receiver, as sender.
            if (PacketReceived != null) { PacketReceived(this, e); }
		}

		public virtual void Close()
		{
            lock (fTitles)
            {
                foreach (PolyTitle title in fTitles.Values)
                {
                    title.Close();
                }
                // Clearing makes a second Close do nothing and lets Open republish from scratch.
                fTitles.Clear();
            }
		}

		//The data we're sending through the titles is private to the reader, so we don't need to
		//declare it to anyone else. We just create a default one here.
		public ICMAFFilter CreateCMAFFilter(CMAFUser user)
		{
			// The user argument is ignored; every version gets its own new pass-through filter.
			return new DefaultCMAFFilter();
		}

		#region IDisposable Members

		void IDisposable.Dispose()
		{
            Close();
		}

		#endregion

		public event NetReceiverEventHandler DataReceived;

		public virtual void OnDataReceived(NetReceiverEventArgs e)
		{
            if (DataReceived != null) { DataReceived(this, e); }
		}
	}

}

namespace DrasaRex.Module
{
    public class DefaultCMAFFilter : ICMAFFilter
    {
        object fFilterData;

        public byte[] PassBytes(object data)
        {
            // Anything that is not a byte array yields null.
            return data as byte[];
        }

        public void SetFilterData(object filterdata)
        {
            fFilterData = filterdata;
        }
    }
}
