/*
 * Creates reader clients for a SQL translator and turns their traffic into events. Each client's
 * connect and disconnect are passed on unchanged. Each block of received bytes is wrapped,
 * together with the client's identifiers, into an InfrastructurePacket and raised through
 * DataReceived. Subscribers must attach before data arrives, because each event is checked for
 * handlers only at the moment it fires.
 */
namespace DorneFen
{
    using System;
    using System.Runtime.CompilerServices;
    using DrasaRex.CMAF;
    using DrasaRex.Module.ToSQL;
    using DrasaRex.DB;
    using DrasaRex.Net;
    using DrasaRex.Net.Poly;
    using DorneFen.Packets;
    using TCPReaderLibrary;

    public class DIPSQLTranslator : SQLTranslator
    {
        
        public event Handlers.InfrastructureDataReceivedEventHandler DataReceived;

        public event DrasaRex.Net.SuperEventHandler CmafClientConnect;

        public event DrasaRex.Net.SuperEventHandler CmafClientDisconnect;
            
        public override void Open(PolyLibrary lib, DBQueue Q)
        {
            base.Open(lib, Q);
        }

        public override void Close()
        {
            base.Close();
        }


        /// <summary>
        /// Subscribes to the new client before returning it, so every client made here routes its
        /// events through this translator.
        /// </summary>
        public override CMAFClient CreateClient()
        {
            var tmpReader = new DIPReaderClient();
            tmpReader.TCPReaderReceive += dipReader_TCPReaderReceive;
            tmpReader.Connect += dipReader_Connect;
            tmpReader.Disconnect += dipReader_Disconnect;
            return tmpReader;
        }

        void dipReader_Disconnect(object sender, DrasaRex.Net.SuperEventArgs e)
        {
            if (this.CmafClientDisconnect != null)
            {
                this.CmafClientDisconnect(sender, e);
            }
        }

        void dipReader_Connect(object sender, DrasaRex.Net.SuperEventArgs e)
        {
            if (this.CmafClientConnect != null)
            {
                this.CmafClientConnect(sender, e);
            }
        }

        /// <summary>
        /// The timestamp is the local time of arrival, not when the reader produced the data;
        /// reading the identifier properties may write empty defaults into the client's Settings.
        /// </summary>
        void dipReader_TCPReaderReceive(Object sender, TCPReaderEventArgs e)
        {
            DIPReaderClient readerClient = sender as DIPReaderClient;
            InfrastructurePacket packet = new InfrastructurePacket(DateTime.Now, readerClient.Guid, readerClient.WacnId, readerClient.SystemId, readerClient.RfssId, readerClient.SiteId,  e.Data);
            DoDataReceived(packet);
        }

        private void DoDataReceived(InfrastructurePacket data)
        {
            if (this.DataReceived != null) this.DataReceived(data);
        }
    }
}
