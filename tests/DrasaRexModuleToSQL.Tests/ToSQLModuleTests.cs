using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DrasaRex.CMAF;
using DrasaRex.DB;
using DrasaRex.Module;
using DrasaRex.Module.ToSQL;
using DrasaRex.Net.Poly;
using Xunit;

namespace DrasaRexModuleToSQL.Tests
{
    public class ToSQLModuleTests : IDisposable
    {
        // A module that runs SQL through the module's helpers, as the modules built on it do.
        class SqlModule : ToSQLModule
        {
            public int NonQuery(string sql) { return ExecuteNonQuery(sql); }
            public object Scalar(string sql) { return ExecuteScalar(sql); }
            public IDataReader Reader(string sql) { return ExecuteReader(sql); }
        }

        class Translator : SQLTranslator
        {
            public int Closed;
            public override CMAFClient CreateClient() { return null; }
            public override void Close() { Closed++; base.Close(); }
        }

        readonly string folder = Path.Combine(Path.GetTempPath(), "ToSQLTests" + Guid.NewGuid().ToString("N"));
        readonly SqlServerStandIn.SqlServer sql;
        readonly int port;

        public ToSQLModuleTests()
        {
            using (TcpClient probe = new TcpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            sql = new SqlServerStandIn.SqlServer(Path.Combine(folder, "sql"));
        }

        public void Dispose()
        {
            sql.Stop();
        }

        string ConnectionString
        {
            get { return "Data Source=127.0.0.1," + port + ";Initial Catalog=GenGET;User ID=sa;Password=sa;Connect Timeout=2"; }
        }

        T Open<T>(T module, params string[] pipes) where T : ToSQLModule
        {
            module.Settings[ToSQLModule.ConnectionString] = ConnectionString;
            module.Settings[ToSQLModule.DBQPath] = Path.Combine(folder, "DBQ");
            Settings readers = new Settings("ReaderSettings");
            foreach (string pipe in pipes)
            {
                CMAFReaderSetting rs = new CMAFReaderSetting();
                rs[CMAFReaderSetting.PipeSettingName] = pipe;
                readers[pipe] = rs;
            }
            module.Settings["ReaderSettings"] = readers;
            module.Library = new PolyLibrary();
            module.Open();
            return module;
        }

        List<string> Statements()
        {
            List<string> rows = new List<string>();
            using (SqlConnection c = new SqlConnection(ConnectionString + ";Application Name=tests"))
            {
                c.Open();
                using (SqlDataReader r = new SqlCommand("SELECT Statement FROM StandInLog WHERE Kind <> 'login' ORDER BY Id", c).ExecuteReader())
                    while (r.Read()) rows.Add(r.GetString(0));
            }
            return rows;
        }

        [Fact]
        public void ModuleRunsItsStatementsOnTheServer()
        {
            sql.Start(port);
            SqlModule module = Open(new SqlModule());
            try
            {
                module.NonQuery("CREATE TABLE Sites (Uniq INTEGER PRIMARY KEY, Name TEXT)");
                Assert.Equal(2, module.NonQuery("INSERT INTO Sites (Name) VALUES ('North'); INSERT INTO Sites (Name) VALUES ('South')"));
                Assert.Equal(2, module.Scalar("SELECT COUNT(*) FROM Sites"));
                using (DataTable t = new DataTable())
                {
                    using (IDataReader r = module.Reader("SELECT Name FROM Sites ORDER BY Uniq")) t.Load(r);
                    Assert.Equal("South", t.Rows[1][0]);
                }
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void TranslatorsOfEachReaderQueueCommandsThatTheQueueWrites()
        {
            sql.Start(port);
            SqlModule module = new SqlModule();
            List<SQLTranslator> translators = new List<SQLTranslator>();
            module.CreateSQLTranslator += delegate(object sender, CreateSQLTranslatorEventArgs e)
            {
                e.Translator = new Translator();
                translators.Add(e.Translator);
            };
            Open(module, "A", "B");
            try
            {
                Assert.Equal(2, translators.Count);
                Assert.Equal("B", translators[1].fSettings[CMAFReaderSetting.PipeSettingName]);
                DBQCommand store = new DBQCommand(false);
                store.CommandType = CommandType.StoredProcedure;
                store.CommandText = "dbo.StoreRawData";
                store.Parameters.Add(new DBQParameter("data", new byte[] { 2, 2, 3, 3 }));
                translators[0].DBQueue.Enqueue(store);
                List<string> rows = Statements();
                for (int i = 0; i < 50 && !rows.Contains("dbo.StoreRawData"); i++)
                {
                    Thread.Sleep(100);
                    rows = Statements();
                }
                Assert.Contains("dbo.StoreRawData", rows);
            }
            finally
            {
                module.Close();
            }
        }

        [Fact]
        public void SettingsCommandClosesEachTranslatorOnce()
        {
            sql.Start(port);
            SqlModule module = new SqlModule();
            List<Translator> translators = new List<Translator>();
            module.CreateSQLTranslator += delegate(object sender, CreateSQLTranslatorEventArgs e)
            {
                translators.Add(new Translator());
                e.Translator = translators[translators.Count - 1];
            };
            Open(module, "A");
            module.ExecuteCommand(module.GetCommand("Settings"));
            module.Close();
            Assert.Equal(2, translators.Count);
            Assert.Equal(1, translators[0].Closed);
            Assert.Equal(1, translators[1].Closed);
        }

        [Fact]
        public void CommandsForAnUnreachableServerWaitOnDiskUntilItAnswers()
        {
            sql.Start(port);
            SqlModule module = Open(new SqlModule());
            module.NonQuery("CREATE TABLE Calls (Id INTEGER)");
            Assert.Equal(1, module.NonQuery("INSERT INTO Calls VALUES (0)"));
            sql.Stop();
            Assert.Equal(-1, module.NonQuery("INSERT INTO Calls VALUES (1)"));  // on the pooled connection, which breaks
            Assert.Equal(-1, module.NonQuery("INSERT INTO Calls VALUES (2)"));  // no connection at all
            module.Close();
            Assert.False(File.Exists(Path.Combine(Path.Combine(folder, "DBQ"), "SyntaxError.SQL")));

            SqlServerStandIn.SqlServer again = new SqlServerStandIn.SqlServer(Path.Combine(folder, "sql"));
            again.Start(port);
            SqlModule restarted = Open(new SqlModule());
            try
            {
                // The client's pool refuses the connection string for a while after a failed connection.
                List<string> rows = Statements();
                for (int i = 0; i < 200 && !(rows.Contains("INSERT INTO Calls VALUES (1)") && rows.Contains("INSERT INTO Calls VALUES (2)")); i++)
                {
                    Thread.Sleep(100);
                    rows = Statements();
                }
                Assert.Contains("INSERT INTO Calls VALUES (1)", rows);
                Assert.Contains("INSERT INTO Calls VALUES (2)", rows);
            }
            finally
            {
                restarted.Close();
                again.Stop();
            }
        }

        [Fact]
        public void FailingStatementsGoToTheSyntaxErrorFile()
        {
            sql.Start(port);
            SqlModule module = Open(new SqlModule());
            try
            {
                module.NonQuery("CREATE TABLE Units (Id INTEGER UNIQUE)");
                Assert.Equal(1, module.NonQuery("INSERT INTO Units VALUES (7)"));
                Assert.Equal(-1, module.NonQuery("INSERT INTO Units VALUES (7)"));
                string errors = File.ReadAllText(Path.Combine(Path.Combine(folder, "DBQ"), "SyntaxError.SQL"));
                Assert.Contains("INSERT INTO Units VALUES (7)", errors);
                Assert.Contains("UNIQUE", errors);
            }
            finally
            {
                module.Close();
            }
        }
    }
}
