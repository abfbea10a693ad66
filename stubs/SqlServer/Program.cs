// Stand-in for Microsoft SQL Server: SQL Server cannot be had here. It listens on 127.0.0.1 at the
// port of its settings (App.config), speaks enough of the TDS wire protocol for SqlClient (pre-login,
// login with SQL Server authentication, SQL batches, RPC calls, result sets, row counts, errors),
// keeps plain tables in SQLite and records every statement and procedure call (SqlServer.log and
// the table StandInLog of each database). It computes nothing of the project. A schema file given as
// an argument (or in the setting Schema) is run in each database when it is first opened: its plain
// tables, views, procedures and functions (see Script.cs) are what the stand-in then runs.
using System;
using System.Configuration;
using System.IO;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "1433");
            string folder = ConfigurationManager.AppSettings["DataFolder"];
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            var server = new SqlServer(folder);
            // Logins: "user=password" pairs separated by ';' (none: every login is taken).
            foreach (string login in (ConfigurationManager.AppSettings["Logins"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = login.IndexOf('=');
                server.Logins[login.Substring(0, equals)] = login.Substring(equals + 1);
            }
            // Schema files: the arguments, else the setting Schema (file paths separated by ';').
            string schema = args.Length > 0 ? string.Join(";", args) : ConfigurationManager.AppSettings["Schema"] ?? "";
            foreach (string file in schema.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                server.Store.SchemaFiles.Add(Path.GetFullPath(file));
            server.Start(port);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:{0}, data and log in {1}. Enter or Ctrl+C stops it.", server.Port, folder);
            if (Console.In.ReadLine() == null)
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            server.Stop();
        }
    }
}
