// Stand-in for Microsoft SQL Server: the listener and one TDS session per client connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>The stand-in server; Start(port) listens on 127.0.0.1 (port 0: a free one), Stop ends it.</summary>
    public class SqlServer
    {
        TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        public Store Store { get; private set; }
        public int Port { get; private set; }
        /// <summary>SQL Server logins and their passwords; while it is empty, every login is taken.</summary>
        public readonly Dictionary<string, string> Logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SqlServer(string dataFolder)
        {
            Store = new Store(dataFolder);
        }

        public void Start(int port)
        {
            // Binds to the loopback address only, so clients on other machines cannot connect; SQL
            // Server listens on the addresses its configuration names, by default on port 1433.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true, Name = "SqlServer accept" }.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            lock (clients)
                foreach (var c in clients) c.Close();
            Store.Close();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { return; }
                lock (clients) clients.Add(client);
                new Thread(() => new Session(this, client).Run()) { IsBackground = true, Name = "SqlServer session" }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS

        readonly SqlServer server;
        readonly TcpClient client;
        readonly NetworkStream stream;
        int packetSize = 4096;
        string database = "master";

        public Session(SqlServer server, TcpClient client)
        {
            this.server = server;
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case PreLogin: AnswerPreLogin(); break;
                        case Login7: AnswerLogin(msg); break;
                        case SqlBatch: AnswerBatch(msg); break;
                        case Rpc: AnswerRpc(msg); break;
                        // Each message is answered before the next is read, so an attention finds
                        // nothing running and only gets its acknowledgement, whereas SQL Server
                        // cancels the request in progress.
                        case Attention: Send(w => w.Done(0x0020, 0, 0)); break;
                        default: Send(w => { w.Error(50000, "Stand-in: TDS message type " + type + " is not served."); w.Done(0x0002, 0, 0); }); break;
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex) { server.Store.Log(database, "session error", ex.ToString(), ""); }
            finally { client.Close(); }
        }

        byte[] ReadMessage(out byte type)
        {
            var body = new MemoryStream();
            type = 0;
            var header = new byte[8];
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var data = new byte[length - 8];
                if (!ReadFully(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(Action<TokenWriter> write)
        {
            var w = new TokenWriter();
            write(w);
            byte[] body = w.ToArray();
            int max = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, body.Length - offset);
                bool last = offset + n >= body.Length;
                var packet = new byte[n + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(body, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < body.Length);
        }

        void AnswerPreLogin()
        {
            // Options: VERSION, ENCRYPTION (not supported: no TLS), INSTOPT, THREADID, MARS (off).
            byte[][] values = { new byte[] { 12, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var w = new TokenWriter();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i); w.UShortBE(offset); w.UShortBE(values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (var v in values) w.Bytes(v);
            Send(x => x.Bytes(w.ToArray()));
        }

        void AnswerLogin(byte[] m)
        {
            packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(m, 8)));
            string user = LoginString(m, 40);
            string db = LoginString(m, 68);
            // The database named at login is taken as given, and its SQLite file is made when the
            // Store first opens it; SQL Server refuses a login to a database that does not exist,
            // with error 4060.
            if (db.Length > 0) database = db;
            string password;
            if (server.Logins.Count > 0 && !(server.Logins.TryGetValue(user, out password) && password == Password(m)))
            {
                server.Store.Log(database, "login", "user " + user + " refused", "");
                Send(w => { w.Error(18456, "Login failed for user '" + user + "'."); w.Done(2, 0, 0); });
                return;
            }
            server.Store.Log(database, "login", "user " + user + ", application " + LoginString(m, 48), "");
            Send(w =>
            {
                w.EnvChange(1, Encoding.Unicode.GetBytes(database), true);
                w.EnvChange(7, Collation, false);
                w.EnvChange(4, Encoding.Unicode.GetBytes(packetSize.ToString()), true);
                var ack = new TokenWriter();
                ack.Byte(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 });
                ack.BVarChar("Microsoft SQL Server");
                ack.Bytes(new byte[] { 12, 0, 0x07, 0xD0 });
                byte[] a = ack.ToArray();
                w.Byte(0xAD); w.UShort(a.Length); w.Bytes(a);
                w.Done(0, 0, 0);
            });
        }

        /// <summary>The login's password, which TDS sends with each byte's halves swapped and XORed with 0xA5.</summary>
        static string Password(byte[] m)
        {
            int offset = BitConverter.ToUInt16(m, 44), count = BitConverter.ToUInt16(m, 46);
            byte[] b = new byte[count * 2];
            for (int i = 0; i < b.Length; i++)
            {
                int x = m[offset + i] ^ 0xA5;
                b[i] = (byte)((x << 4 | x >> 4) & 0xFF);
            }
            return Encoding.Unicode.GetString(b);
        }

        static string LoginString(byte[] m, int at)
        {
            int offset = BitConverter.ToUInt16(m, at), count = BitConverter.ToUInt16(m, at + 2);
            return Encoding.Unicode.GetString(m, offset, count * 2);
        }

        static int SkipAllHeaders(byte[] m)
        {
            return m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0;
        }

        void AnswerBatch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            var result = server.Store.RunBatch(database, "batch", sql, new List<Parameter>());
            Send(w => w.Result(result, false, false));
        }

        void AnswerRpc(byte[] m)
        {
            var r = new TdsReader(m, SkipAllHeaders(m));
            Send(w =>
            {
                while (!r.End)
                {
                    string name;
                    int nameLength = r.UShort();
                    if (nameLength == 0xFFFF)
                        name = ProcName(r.UShort());
                    else
                        name = r.Unicode(nameLength);
                    r.UShort(); // option flags
                    var parameters = new List<Parameter>();
                    while (!r.End && r.Peek() != 0xFF && r.Peek() != 0x80)
                        parameters.Add(r.Parameter());
                    if (!r.End) r.Byte(); // batch separator
                    Run(w, name, parameters, !r.End);
                }
            });
        }

        void Run(TokenWriter w, string name, List<Parameter> parameters, bool more)
        {
            // Only sp_executesql runs its statement: sp_prepare, sp_execute, sp_prepexec and
            // sp_unprepare go to Store.Call like any other procedure, so nothing is prepared and
            // no handle comes back, whereas SQL Server prepares the statement and returns a handle
            // for sp_execute.
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters.Count > 0)
            {
                string sql = Convert.ToString(parameters[0].Value);
                var values = parameters.GetRange(Math.Min(2, parameters.Count), parameters.Count - Math.Min(2, parameters.Count));
                w.Result(server.Store.RunBatch(database, "sp_executesql", sql, values), true, more);
            }
            else
            {
                // A stored procedure: recorded with its parameters; where a schema gives its body, that runs.
                var result = server.Store.Call(database, name, parameters);
                w.Result(result, true, more, parameters.FindAll(p => p.Output));
            }
        }

        static string ProcName(int id)
        {
            switch (id)
            {
                case 10: return "sp_executesql";
                case 11: return "sp_prepare";
                case 12: return "sp_execute";
                case 13: return "sp_prepexec";
                case 15: return "sp_unprepare";
                default: return "proc#" + id;
            }
        }
    }
}
