// Stand-in for Microsoft SQL Server: the plain tables, kept in SQLite (one file per database), and
// the record of every statement and procedure call (SqlServer.log and the table StandInLog).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Store
    {
        readonly string folder;
        readonly Dictionary<string, SqliteConnection> databases = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        readonly object gate = new object();
        readonly StreamWriter log;

        public string LogFile { get; private set; }

        /// <summary>Schema files (T-SQL batches, see Script.cs) run in each database when it is first opened.</summary>
        public readonly List<string> SchemaFiles = new List<string>();

        public Store(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            LogFile = Path.Combine(folder, "SqlServer.log");
            log = new StreamWriter(LogFile, true) { AutoFlush = true };
        }

        /// <summary>The SQLite file that holds the tables of a database.</summary>
        public string DatabaseFile(string database)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) database = database.Replace(c, '_');
            return Path.Combine(folder, database + ".sqlite");
        }

        SqliteConnection Open(string database)
        {
            SqliteConnection db;
            if (!databases.TryGetValue(database, out db))
            {
                db = new SqliteConnection("Data Source=" + DatabaseFile(database));
                db.Open();
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS StandInLog (Id INTEGER PRIMARY KEY, Time TEXT, Kind TEXT, Statement TEXT, Parameters TEXT, Outcome TEXT);"
                        + "CREATE TABLE IF NOT EXISTS StandInProcedures (Name TEXT PRIMARY KEY COLLATE NOCASE, Parameters TEXT, Body TEXT)";
                    cmd.ExecuteNonQuery();
                }
                databases.Add(database, db);
                foreach (string file in SchemaFiles)
                {
                    bool onlyCalls;
                    var r = new Script(this, database, db).RunBatch(File.ReadAllText(file), new List<Parameter>(), out onlyCalls);
                    Log(database, "schema", file, r.Error == null ? "loaded" : "error: " + r.Error);
                }
            }
            return db;
        }

        /// <summary>
        /// Runs a batch: T-SQL that needs the script runner (GO, CREATE PROCEDURE, DECLARE, SET @v, EXEC)
        /// goes through it, any other text runs in SQLite as it is.
        /// </summary>
        public Result RunBatch(string database, string kind, string sql, List<Parameter> parameters)
        {
            if (!Script.Needed(sql))
                return Run(database, kind, sql, parameters);
            lock (gate)
            {
                bool onlyCalls;
                var result = new Script(this, database, Open(database)).RunBatch(sql, parameters, out onlyCalls);
                if (!onlyCalls)
                    Record(database, kind, sql, parameters, result.Error != null ? "error: " + result.Error
                        : "ran as a script: " + result.Sets.Sum(s => s.Rows.Count) + " rows read, " + result.RecordsAffected + " affected");
                return result;
            }
        }

        /// <summary>
        /// One statement in SQLite (in SQLite's words, see Sqlite);
        /// result columns carry the declared types of the columns they come from.
        /// </summary>
        public Result Execute(SqliteConnection db, string sql, List<Parameter> parameters)
        {
            var result = new Result();
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = Sqlite(sql);
                foreach (var p in parameters)
                    cmd.Parameters.Add(new SqliteParameter(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, SqliteValue(p.Value)));
                using (var reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        var set = new ResultSet
                        {
                            Names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(),
                            Types = Enumerable.Range(0, reader.FieldCount).Select(reader.GetDataTypeName).ToArray()
                        };
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                            {
                                try { row[i] = reader.GetValue(i); }
                                catch (Exception) { row[i] = DBNull.Value; }
                            }
                            set.Rows.Add(row);
                        }
                        result.Sets.Add(set);
                    } while (reader.NextResult());
                    reader.Close();
                    result.RecordsAffected = reader.RecordsAffected;
                }
            }
            return result;
        }

        /// <summary>
        /// T-SQL in SQLite's words: the dbo schema prefix and NOLOCK hints go, ISNULL is IFNULL,
        /// CONVERT(datetime, text[, style]) is the text (dates are kept as ISO text, which compares in
        /// order), SELECT TOP n is a LIMIT n.
        /// </summary>
        static string Sqlite(string sql)
        {
            sql = Regex.Replace(sql, @"(?<![\w\]])(\[dbo\]|dbo)\s*\.\s*|\s+WITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*datetime\s*,\s*([^,()]+?)\s*(,\s*\d+\s*)?\)", "$1", RegexOptions.IgnoreCase);
            var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
            return top.Success ? "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value : sql;
        }

        /// <summary>Runs a statement in SQLite as it is and records it.</summary>
        public Result Run(string database, string kind, string sql, List<Parameter> parameters)
        {
            var result = new Result();
            string outcome;
            lock (gate)
            {
                try
                {
                    result = Execute(Open(database), sql, parameters);
                    outcome = "ran: " + result.Sets.Sum(s => s.Rows.Count) + " rows read, " + result.RecordsAffected + " affected";
                }
                catch (SqliteException ex) when (ex.ErrorCode == SQLiteErrorCode.Error)
                {
                    result = new Result();
                    outcome = "not run, empty result: " + ex.Message.Replace(Environment.NewLine, " ");
                }
                catch (Exception ex)
                {
                    result = new Result { Error = ex.Message.Replace(Environment.NewLine, " ") };
                    outcome = "error: " + result.Error;
                }
                Record(database, kind, sql, parameters, outcome);
            }
            return result;
        }

        /// <summary>Records a statement or a procedure call with its parameters.</summary>
        public void Record(string database, string kind, string statement, List<Parameter> parameters, string outcome = "recorded")
        {
            string values = string.Join("; ", parameters.Select(p => p.ToString()));
            lock (gate)
            {
                Log(database, kind, statement, values + " -> " + outcome);
                using (var cmd = Open(database).CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO StandInLog (Time, Kind, Statement, Parameters, Outcome) VALUES (@t, @k, @s, @p, @o)";
                    cmd.Parameters.Add(new SqliteParameter("@t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                    cmd.Parameters.Add(new SqliteParameter("@k", kind));
                    cmd.Parameters.Add(new SqliteParameter("@s", statement));
                    cmd.Parameters.Add(new SqliteParameter("@p", values));
                    cmd.Parameters.Add(new SqliteParameter("@o", outcome));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Log(string database, string kind, string text, string details)
        {
            lock (log)
                log.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}{4}", DateTime.Now, database, kind, text, details.Length > 0 ? " | " + details : "");
        }

        public void Close()
        {
            lock (gate)
            {
                foreach (var db in databases.Values) db.Close();
                databases.Clear();
            }
            lock (log) log.Dispose();
        }

        static object SqliteValue(object v)
        {
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            if (v is DateTime || v is DateTimeOffset || v is Guid || v is TimeSpan) return Text(v);
            return v;
        }

        /// <summary>A value as text, for the record and for text columns.</summary>
        public static string Text(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            if (v is byte[]) return "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
