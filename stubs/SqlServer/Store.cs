// Stand-in for Microsoft SQL Server: the plain tables, kept in SQLite (one file per database), and
// the record of every statement and procedure call (SqlServer.log and the table StandInLog).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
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
                        + "CREATE TABLE IF NOT EXISTS StandInProcedures (Name TEXT PRIMARY KEY COLLATE NOCASE, Parameters TEXT, Body TEXT);"
                        + "CREATE TABLE IF NOT EXISTS StandInFunctions (Name TEXT PRIMARY KEY COLLATE NOCASE, Parameters TEXT, Body TEXT)";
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

        /// <summary>A stored procedure called as RPC: recorded, and its body run where a schema defines it (see Script.Call).</summary>
        public Result Call(string database, string name, List<Parameter> parameters)
        {
            lock (gate)
                return new Script(this, database, Open(database)).Call(Script.ProcedureKey(name), parameters);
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
                cmd.CommandText = Sqlite(sql, Functions(db));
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

        /// <summary>The functions the schemas define: name, parameter names, the expression or SELECT it returns.</summary>
        static Dictionary<string, Tuple<string[], string>> Functions(SqliteConnection db)
        {
            var functions = new Dictionary<string, Tuple<string[], string>>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "SELECT Name, Parameters, Body FROM StandInFunctions";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        functions[r.GetString(0)] = Tuple.Create(Regex.Matches(r.GetString(1), @"@\w+").Cast<Match>().Select(m => m.Value).ToArray(), r.GetString(2));
            }
            return functions;
        }

        /// <summary>
        /// T-SQL in SQLite's words: the dbo schema prefix and NOLOCK hints go, a @variable has one
        /// spelling (T-SQL takes its name in any case, SQLite binds it as written), + beside a text operand
        /// (a 'literal', a conversion to a char type, REPLICATE) is ||, ( SELECT ... ) UNION ( SELECT
        /// ... ) loses the members' parentheses, a call of a schema's function (scalar or table) is its
        /// expression over the arguments, ISNULL is IFNULL, CONVERT(datetime, text[, style]) is the text
        /// (dates are kept as ISO text, which compares in order), CONVERT(type, x[, style]) is CAST(x AS
        /// type), a numeric(p, s) or decimal(p, s) with a scale is REAL, REPLICATE and LEN are built
        /// from SQLite's functions, INFORMATION_SCHEMA.COLUMNS lists the columns of the tables, an item
        /// "name = expression" of a select list is "expression AS name", DATEPART (hour, dw,
        /// millisecond) and DATEDIFF (millisecond, second) are computed from the text, and SELECT TOP
        /// n, wherever it stands, is that SELECT with LIMIT n.
        /// </summary>
        static string Sqlite(string sql, Dictionary<string, Tuple<string[], string>> functions)
        {
            sql = Regex.Replace(sql, @"(?<![\w\]])(\[dbo\]|dbo)\s*\.\s*|\s+WITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", "", RegexOptions.IgnoreCase);
            var names = new StringBuilder(sql);
            foreach (Match v in Regex.Matches(Script.Outside(sql), @"@\w+"))
                names.Remove(v.Index, v.Length).Insert(v.Index, v.Value.ToLowerInvariant());
            sql = Concatenation(names.ToString());
            sql = UnionMembers(sql);
            foreach (var f in functions)
                sql = Calls(sql, f.Key, args => Expand(f.Value, args));
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Calls(sql, "CONVERT", a => Regex.IsMatch(a[0], @"^\s*(small)?datetime2?\s*$", RegexOptions.IgnoreCase) ? "(" + a[1] + ")" : "CAST(" + a[1] + " AS " + a[0].Trim() + ")");
            sql = Regex.Replace(sql, @"\bAS\s+(numeric|decimal)\s*\(\s*\d+\s*,\s*[1-9]\d*\s*\)", "AS REAL", RegexOptions.IgnoreCase);
            sql = Calls(sql, "REPLICATE", a => "replace(hex(zeroblob(" + a[1] + ")), '00', " + a[0] + ")");
            sql = Calls(sql, "LEN", a => "length(rtrim(" + a[0] + "))");
            sql = Regex.Replace(sql, @"\bINFORMATION_SCHEMA\s*\.\s*COLUMNS\b", "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.type AS DATA_TYPE,"
                + " CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH"
                + " FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')", RegexOptions.IgnoreCase);
            sql = Aliases(sql);
            sql = Calls(sql, "DATEPART", a => Part(a[0], a[1]));
            sql = Calls(sql, "DATEDIFF", a => a[0].Trim().ToLowerInvariant() == "millisecond" ? "CAST(round((julianday(" + a[2] + ") - julianday(" + a[1] + ")) * 86400000) AS INTEGER)"
                : a[0].Trim().ToLowerInvariant() == "second" ? "(CAST(strftime('%s', " + a[2] + ") AS INTEGER) - CAST(strftime('%s', " + a[1] + ") AS INTEGER))" : null);
            Match top;
            while ((top = Regex.Match(Script.Outside(sql), @"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase)).Success)
            {
                int end = Close(Script.Outside(sql), top.Index + top.Length, ';');
                sql = sql.Substring(0, top.Index) + "SELECT " + top.Groups[1].Value + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + "\nLIMIT " + top.Groups[2].Value + " " + sql.Substring(end);
            }
            return sql;
        }

        /// <summary>+ beside a 'literal' or a call that gives text (see TextCall) as ||.</summary>
        static string Concatenation(string sql)
        {
            string outside = Script.Outside(sql);
            var text = new StringBuilder(sql);
            for (int i = outside.Length - 1; i >= 0; i--)
            {
                if (outside[i] != '+') continue;
                int before = i - 1, after = i + 1, depth = 0;
                while (before >= 0 && char.IsWhiteSpace(outside[before])) before--;
                while (after < outside.Length && char.IsWhiteSpace(outside[after])) after++;
                bool left = before >= 0 && outside[before] == '\'';
                if (before >= 0 && outside[before] == ')')
                    for (int open = before; open >= 0; open--)
                        if (outside[open] == ')') depth++;
                        else if (outside[open] == '(' && --depth == 0) { left = TextCall(outside, open); break; }
                var right = Regex.Match(outside.Substring(after), @"^(N?'|\w+\s*\()", RegexOptions.IgnoreCase);
                if (left || right.Success && (right.Value.EndsWith("'") || TextCall(outside, after + right.Length - 1)))
                    text.Remove(i, 1).Insert(i, "||");
            }
            return text.ToString();
        }

        /// <summary>Whether the call whose ( stands at open gives text: REPLICATE, or CONVERT or CAST to a char type.</summary>
        static bool TextCall(string outside, int open)
        {
            string name = Regex.Match(outside.Substring(0, open), @"\w+\s*$").Value.Trim().ToUpperInvariant();
            string args = outside.Substring(open + 1, Close(outside, open + 1, '\0') - open - 1);
            return name == "REPLICATE" || name == "CONVERT" && Regex.IsMatch(args, @"^\s*n?(var)?char\b", RegexOptions.IgnoreCase)
                || name == "CAST" && Regex.IsMatch(args, @"\bAS\s+n?(var)?char\s*(\(\s*\d+\s*\))?\s*$", RegexOptions.IgnoreCase);
        }

        /// <summary>The parentheses of each member of a UNION, EXCEPT or INTERSECT, which SQLite does not take.</summary>
        static string UnionMembers(string sql)
        {
            string outside = Script.Outside(sql);
            var text = new StringBuilder(sql);
            foreach (Match m in Regex.Matches(outside, @"\(\s*SELECT\b", RegexOptions.IgnoreCase))
            {
                int close = Close(outside, m.Index + 1, '\0');
                string before = outside.Substring(0, m.Index);
                if (close < outside.Length && (Regex.IsMatch(before, @"\b(UNION(\s+ALL)?|EXCEPT|INTERSECT)\s*$", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(outside.Substring(close + 1), @"^\s*(UNION|EXCEPT|INTERSECT)\b", RegexOptions.IgnoreCase) && Regex.IsMatch(before, @"(^|\()\s*$")))
                    text[m.Index] = text[close] = ' ';
            }
            return text.ToString();
        }

        /// <summary>Each item "name = expression" of a select list as "expression AS name".</summary>
        static string Aliases(string sql)
        {
            for (bool again = true; again;)
            {
                again = false;
                string outside = Script.Outside(sql);
                var from = new HashSet<int>(Regex.Matches(outside, @"\bFROM\b", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Index));
                foreach (Match s in Regex.Matches(outside, @"\bSELECT\s+(DISTINCT\s+)?(TOP\s*\(?\s*\d+\s*\)?\s+)?", RegexOptions.IgnoreCase))
                {
                    for (int i = s.Index + s.Length, start = i, depth = 0; i <= outside.Length && !again; i++)
                    {
                        bool end = i == outside.Length || depth == 0 && (outside[i] == ')' || outside[i] == ';' || from.Contains(i));
                        if (end || depth == 0 && outside[i] == ',')
                        {
                            var m = Regex.Match(sql.Substring(start, i - start), @"^(\s*)(\[[^\]]+\]|[A-Za-z_]\w*)\s*=(?![=<>])\s*(.*?)(\s*)$", RegexOptions.Singleline);
                            if (again = m.Success)
                                sql = sql.Substring(0, start) + m.Groups[1].Value + m.Groups[3].Value + " AS " + m.Groups[2].Value + m.Groups[4].Value + sql.Substring(i);
                            if (end) break;
                            start = i + 1;
                        }
                        else if (outside[i] == '(') depth++;
                        else if (outside[i] == ')') depth--;
                    }
                    if (again) break;
                }
            }
            return sql;
        }

        /// <summary>A function's expression with each parameter standing for its argument.</summary>
        static string Expand(Tuple<string[], string> function, string[] args)
        {
            string body = function.Item2;
            var text = new StringBuilder("(");
            int at = 0;
            foreach (Match p in Regex.Matches(Script.Outside(body), @"@\w+"))
            {
                int i = Array.FindIndex(function.Item1, n => n.Equals(p.Value, StringComparison.OrdinalIgnoreCase));
                text.Append(body, at, p.Index - at).Append(i >= 0 && i < args.Length ? "(" + args[i] + ")" : p.Value);
                at = p.Index + p.Length;
            }
            return text.Append(body, at, body.Length - at).Append(")").ToString();
        }

        /// <summary>DATEPART(part, d) for the parts the statements take (hour, dw: Sunday 1, millisecond); null for another.</summary>
        static string Part(string part, string d)
        {
            switch (part.Trim().ToLowerInvariant())
            {
                case "hour": return "CAST(strftime('%H', " + d + ") AS INTEGER)";
                case "dw": return "(CAST(strftime('%w', " + d + ") AS INTEGER) + 1)";
                case "millisecond": return "CAST(substr(strftime('%f', " + d + "), 4) AS INTEGER)";
                default: return null;
            }
        }

        /// <summary>
        /// Each call name(arguments) outside quotes and comments, the innermost first, replaced by what
        /// rewrite makes of its arguments (null: the call stays as it is).
        /// </summary>
        static string Calls(string sql, string name, Func<string[], string> rewrite)
        {
            if (sql.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0) return sql;
            var call = new Regex(@"(?<![\w@.\]\[])\[?" + Regex.Escape(name) + @"\]?\s*\(", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            for (int limit = sql.Length; ;)
            {
                string outside = Script.Outside(sql);
                Match m = call.Match(outside, 0, limit);
                if (!m.Success) return sql;
                var args = new List<string>();
                int from = m.Index + m.Length, end;
                while (true)
                {
                    end = Close(outside, from, ',');
                    args.Add(sql.Substring(from, end - from));
                    if (end >= outside.Length || outside[end] != ',') break;
                    from = end + 1;
                }
                string text = rewrite(args.ToArray());
                if (text != null) sql = sql.Substring(0, m.Index) + text + sql.Substring(Math.Min(sql.Length, end + 1));
                limit = m.Index;
            }
        }

        /// <summary>Where the text from start ends: at the ) that closes its level, at the stop character on that level, or at the end.</summary>
        static int Close(string outside, int start, char stop)
        {
            int depth = 0;
            for (int i = start; i < outside.Length; i++)
            {
                char c = outside[i];
                if (c == '(') depth++;
                else if (c == ')' && depth-- == 0) return i;
                else if (c == stop && depth == 0) return i;
            }
            return outside.Length;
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
                    result = Failure(database, ex);
                    outcome = "error: " + result.Error;
                }
                Record(database, kind, sql, parameters, outcome);
            }
            return result;
        }

        /// <summary>
        /// The answer to a statement that failed: a key or unique breach ("UNIQUE constraint failed: table.column, ...")
        /// is SQL Server's error 2627 in its words, naming the table's primary key where the columns are that key;
        /// any other error is SQLite's message.
        /// </summary>
        internal Result Failure(string database, Exception ex)
        {
            var result = new Result { Error = ex.Message.Replace(Environment.NewLine, " ") };
            var breach = Regex.Match(ex.Message, @"UNIQUE constraint failed: (.+)");
            if (!(ex is SqliteException) || ((SqliteException)ex).ErrorCode != SQLiteErrorCode.Constraint || !breach.Success)
                return result;
            var columns = breach.Groups[1].Value.Trim().Split(',').Select(c => c.Trim()).ToArray();
            string table = columns[0].Substring(0, columns[0].LastIndexOf('.'));
            var key = new List<string>();
            using (var cmd = Open(database).CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM pragma_table_info(@t) WHERE pk > 0";
                cmd.Parameters.Add(new SqliteParameter("@t", table));
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) key.Add(table + "." + r.GetString(0));
            }
            bool primary = key.Count == columns.Length && !key.Except(columns, StringComparer.OrdinalIgnoreCase).Any();
            result.ErrorNumber = 2627;
            result.Error = string.Format("Violation of {0} constraint '{1}_{2}'. Cannot insert duplicate key in object 'dbo.{2}'.",
                primary ? "PRIMARY KEY" : "UNIQUE KEY", primary ? "PK" : "UQ", table);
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
