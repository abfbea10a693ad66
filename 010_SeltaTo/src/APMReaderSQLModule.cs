/*
 * Plugs the APM reader into the ToSQL module framework. The module fills default settings with a
 * local connection string and registers a translator. The translator's CreateClient builds an
 * APMReaderClient and subscribes to its events. Every raw datagram is written to the database
 * through a stored procedure, while decoded Rx, Tx and isolation test packets go only to trace
 * output.
 */
using System;
using GET_UDP_Reader;
using System.Diagnostics;
using DrasaRex;
using DrasaRex.Module;
using DrasaRex.Module.ToSQL;
using DrasaRex.DB;
using System.Data.SqlClient;
using System.Data;
using DrasaRex.CMAF;

namespace SeltaTo
{
    /// <summary>
    /// This class is a temporary workaround for CALVOLIX modules as the do not
    /// Currently support DB logging server wide.
    /// </summary>
    public class APM_2SQLModule : ToSQLModule
    {
        public override Settings CreateSettings()
        {
            Settings rval = base.CreateSettings();
            rval["ModuleName"] = "APM";
            // The server is the local machine name and Windows integrated security is used, so the
            // process's Windows account must have rights on that catalog.
            rval[ToSQLModule.ConnectionString] = @"Data Source=" + Environment.MachineName + @";Initial Catalog=CALVOLIX_DS;Integrated Security=True";
            return rval;
        }

        public override void GetSqlTranslator(CMAFReaderSetting rs)
        {
            AddTranslator(new APMSQLTranslator(), rs);
        }
    }

    public class APMSQLTranslator : SQLTranslator
    {
        public override DrasaRex.CMAF.CMAFClient CreateClient()
        {
            var rval = new APMReaderClient();

            rval.AntennaIsolationLossTest += new APMReaderRxTrafficEvent(rval_AntennaIsolationLossTest);
            rval.RxTrafficPacket += new APMReaderRxTrafficEvent(rval_RxTrafficPacket);
            rval.TxTrafficPacket += new APMReaderTxTrafficEvent(rval_TxTrafficPacket);
            // This handler is added after the dispatcher that the client's constructor subscribed,
            // so raw storage runs after the typed events for the same datagram.
            rval.UDPReaderReceive += new UDPReaderEvent(rval_UDPReaderReceive);

            return rval;
        }

        void rval_UDPReaderReceive(object sender, UDPReaderEventArgs e)
        {
            var store = new DBQCommand(false);
            store.CommandType = System.Data.CommandType.StoredProcedure;
            store.CommandText = "dbo.StoreRawData";
            // The timestamp is the UTC receive time from the event args. The data parameter
            // carries the whole datagram, including packets the client treats as unknown or
            // corrupt.
            store.Parameters.Add(new DBQParameter("dt", e.ReceivedDateTimeUTC));
            store.Parameters.Add(new DBQParameter("data", e.Data));

            // The command is built fresh for each datagram and handed to DBQueue; nothing here
            // waits for or checks a result.
            DBQueue.ExecuteNonQuery(store);
        }

        void rval_TxTrafficPacket(object sender, APMReaderTxTrafficEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("APMSQLTranslator TX : " + e.Packet.ToString());
        }

        void rval_RxTrafficPacket(object sender, APMReaderRxTrafficEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("APMSQLTranslator RX : " + e.Packet.ToString());
        }

        void rval_AntennaIsolationLossTest(object sender, APMReaderRxTrafficEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("APMSQLTranslator AILT : " + e.Packet.ToString());
        }
    }
}
