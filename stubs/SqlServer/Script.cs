// Stand-in for Microsoft SQL Server: the T-SQL batch forms that SQLite cannot run as they are.
// A batch is split at GO lines; CREATE PROCEDURE keeps a procedure (its body in plain SQLite SQL over
// its named parameters) in the table StandInProcedures, CREATE FUNCTION a function (the expression
// or SELECT it returns) in StandInFunctions; the text form of sp_executesql runs its statement with
// the values given; DECLARE/SET/SELECT of @variables keep variables, SET of a session option is taken;
// EXEC of a procedure (and its call as RPC) is recorded with its parameter values and, where the
// loaded schema defines the procedure, runs its body (an OUTPUT parameter gets the value the body sets
// it to, else the first value of the body's last result). Every other statement runs in SQLite as it
// is, with the variables it names bound; an error is answered where its statement stood among the results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class Script
    {
        class Variable
        {
            public string Type;
            public object Value = DBNull.Value;
            /// <summary>Set by DECLARE ... = or SET.</summary>
            public bool Assigned;
        }

        static readonly Regex GoLine = new Regex(@"^\s*GO\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        static readonly Regex CreateProc = new Regex(@"^\s*CREATE\s+(OR\s+ALTER\s+)?PROC(EDURE)?\s", RegexOptions.IgnoreCase);
        static readonly Regex CreateFunction = new Regex(@"^\s*CREATE\s+(?:OR\s+ALTER\s+)?FUNCTION\s+((?:\[[^\]]+\]|\w+)(?:\s*\.\s*(?:\[[^\]]+\]|\w+))?)\s*\((.*?)\)\s*RETURNS\s+.+?\s+AS\s+(?<begin>BEGIN\s+)?RETURN\s+(.*?)(?(begin)\s*\bEND)\s*;?\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        static readonly Regex Keyword = new Regex(@"\G(DECLARE|SET|EXEC|EXECUTE|SELECT|INSERT|UPDATE|DELETE|CREATE|DROP)\b", RegexOptions.IgnoreCase);
        static readonly Regex ScriptWord = new Regex(@"^(DECLARE|EXEC|EXECUTE|SET\s+(@|\w+\s+(ON|OFF)\b))", RegexOptions.IgnoreCase);

        readonly Store store;
        readonly string database;
        readonly SqliteConnection db;

        public Script(Store store, string database, SqliteConnection db)
        {
            this.store = store;
            this.database = database;
            this.db = db;
        }

        /// <summary>Whether a text needs this runner: GO lines, CREATE PROCEDURE, DECLARE, SET @v or EXEC statements.</summary>
        public static bool Needed(string sql)
        {
            return GoLine.IsMatch(sql) || Statements(sql).Any(s => CreateProc.IsMatch(s) || CreateFunction.IsMatch(s) || ScriptWord.IsMatch(s));
        }

        /// <summary>Runs a batch; onlyCalls: it held EXEC statements alone (each recorded by itself).</summary>
        public Result RunBatch(string sql, List<Parameter> parameters, out bool onlyCalls)
        {
            var result = new Result();
            onlyCalls = true;
            foreach (string part in GoLine.Split(sql))
            {
                if (part.Trim().Length == 0) continue;
                onlyCalls &= Statements(part).All(s => Regex.IsMatch(s, @"^EXEC(UTE)?\s", RegexOptions.IgnoreCase));
                if (CreateProc.IsMatch(part)) { DefineProcedure(part); continue; }
                if (CreateFunction.IsMatch(part)) { Define("StandInFunctions", CreateFunction.Match(part).Groups, true); continue; }
                var vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in parameters)
                    vars[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = new Variable { Value = p.Value ?? DBNull.Value };
                Merge(result, Run(part, vars));
            }
            return result;
        }

        Result Run(string text, Dictionary<string, Variable> vars)
        {
            var result = new Result();
            foreach (string statement in Statements(text))
            {
                var words = statement.Split(new[] { ' ', '\t', '\r', '\n', '(' }, 2, StringSplitOptions.RemoveEmptyEntries);
                string first = words[0].ToUpperInvariant();
                string rest = words.Length > 1 ? statement.Substring(statement.IndexOf(words[1], words[0].Length, StringComparison.Ordinal)) : "";
                if (first == "DECLARE")
                    foreach (string item in SplitTop(rest, ','))
                    {
                        var m = Regex.Match(item.Trim(), @"^(@\w+)\s+(?:AS\s+)?([^=]+?)\s*(?:=\s*(.+))?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        if (!m.Success) continue;
                        vars[m.Groups[1].Value] = new Variable { Type = m.Groups[2].Value.Trim() };
                        if (m.Groups[3].Success) Assign(vars, m.Groups[1].Value, Evaluate(m.Groups[3].Value, vars));
                    }
                else if (first == "SET" && rest.StartsWith("@"))
                {
                    int eq = rest.IndexOf('=');
                    Assign(vars, rest.Substring(0, eq).Trim(), Evaluate(rest.Substring(eq + 1), vars));
                }
                else if (first == "SET")
                    continue; // a session option (NOCOUNT, ANSI_NULLS ...)
                else if (first == "EXEC" || first == "EXECUTE")
                    Merge(result, Execute(rest, vars));
                else
                    Merge(result, Sqlite(statement, vars));
            }
            return result;
        }

        /// <summary>EXEC name args: sp_executesql runs its statement, another procedure is recorded and its body run.</summary>
        Result Execute(string call, Dictionary<string, Variable> vars)
        {
            var m = Regex.Match(call, @"^\s*((?:\[[^\]]+\]|[\w#]+)(?:\s*\.\s*(?:\[[^\]]+\]|[\w#]+))*)\s*(.*)$", RegexOptions.Singleline);
            string name = ProcedureKey(m.Groups[1].Value);
            var args = new List<Tuple<string, string, bool>>(); // parameter name (or null), value text, OUTPUT
            foreach (string arg in SplitTop(m.Groups[2].Value, ','))
            {
                if (arg.Trim().Length == 0) continue;
                var a = Regex.Match(arg.Trim(), @"^(?:(@\w+)\s*=\s*)?(.*?)(\s+OUT(PUT)?)?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                args.Add(Tuple.Create(a.Groups[1].Success ? a.Groups[1].Value : null, a.Groups[2].Value.Trim(), a.Groups[3].Success));
            }

            if (name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0)
            {
                var inner = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                if (args.Count > 1)
                    foreach (string decl in SplitTop(Convert.ToString(Evaluate(args[1].Item2, vars)), ','))
                    {
                        var d = Regex.Match(decl.Trim(), @"^(@\w+)\s+(.+?)(\s+OUT(PUT)?)?$", RegexOptions.IgnoreCase);
                        if (d.Success) inner[d.Groups[1].Value] = new Variable { Type = d.Groups[2].Value };
                    }
                var values = new List<Parameter>();
                foreach (var a in args.Skip(2).Where(a => a.Item1 != null))
                {
                    if (!inner.ContainsKey(a.Item1)) inner[a.Item1] = new Variable();
                    Assign(inner, a.Item1, Evaluate(a.Item2, vars));
                    values.Add(new Parameter { Name = a.Item1, Value = inner[a.Item1].Value });
                }
                string text = Convert.ToString(Evaluate(args[0].Item2, vars));
                var r = Run(text, inner);
                store.Record(database, "sp_executesql", text, values, Outcome(r));
                return r;
            }

            var parameters = new List<Parameter>();
            foreach (var a in args)
                parameters.Add(new Parameter { Name = a.Item1, Value = Evaluate(a.Item2, vars), Output = a.Item3 });
            var result = Call(name, parameters);
            for (int i = 0; i < args.Count; i++)
                if (args[i].Item3 && args[i].Item2.StartsWith("@") && vars.ContainsKey(args[i].Item2))
                    Assign(vars, args[i].Item2, parameters[i].Value);
            return result;
        }

        /// <summary>
        /// A procedure call (EXEC or RPC), recorded with its values (a value without a name takes the
        /// declared name of its place); where a schema defines the procedure, its body runs. An OUTPUT
        /// parameter then gets the value the body sets it to, else the first value of the body's last
        /// result, which is not returned as rows.
        /// </summary>
        public Result Call(string name, List<Parameter> parameters)
        {
            string[] declared = new string[0];
            string body = null;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "SELECT Parameters, Body FROM StandInProcedures WHERE Name = @n COLLATE NOCASE";
                cmd.Parameters.Add(new SqliteParameter("@n", name));
                using (var r = cmd.ExecuteReader())
                    if (r.Read())
                    {
                        declared = SplitTop(r.GetString(0), ',').Where(p => p.Trim().Length > 0).ToArray();
                        body = r.GetString(1);
                    }
            }

            var scope = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            foreach (string p in declared)
            {
                var d = Regex.Match(p.Trim(), @"^(@\w+)\s*(.*?)(\s*=\s*(.+?))?(\s+OUT(PUT)?)?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                names.Add(d.Groups[1].Value);
                scope[d.Groups[1].Value] = new Variable { Type = d.Groups[2].Value };
                if (d.Groups[4].Success) scope[d.Groups[1].Value].Value = Evaluate(d.Groups[4].Value, scope);
            }
            for (int i = 0; i < parameters.Count; i++)
            {
                var p = parameters[i];
                p.Name = string.IsNullOrEmpty(p.Name) ? (i < names.Count ? names[i] : "@" + (i + 1)) : p.Name.StartsWith("@") ? p.Name : "@" + p.Name;
                if (!scope.ContainsKey(p.Name)) scope[p.Name] = new Variable();
                scope[p.Name].Value = p.Value ?? DBNull.Value;
            }

            if (body == null)
            {
                store.Record(database, "procedure", name, parameters, "recorded, no body in the schema");
                return new Result();
            }
            var result = Run(body, scope);
            store.Record(database, "procedure", name, parameters, "ran its body: " + Outcome(result));
            var last = result.Sets.LastOrDefault();
            foreach (var p in parameters.Where(p => p.Output))
            {
                if (scope[p.Name].Assigned) p.Value = scope[p.Name].Value;
                else
                {
                    p.Value = last != null && last.Rows.Count > 0 ? last.Rows[0][0] : DBNull.Value;
                    result.Sets.Remove(last);
                }
            }
            return result;
        }

        /// <summary>schema.name of a procedure's (possibly bracketed, dotted) name; dbo when it names none.</summary>
        public static string ProcedureKey(string text)
        {
            var parts = Regex.Matches(text, @"\[[^\]]+\]|[\w#]+").Cast<Match>().Select(p => p.Value.Trim('[', ']')).ToArray();
            return parts.Length == 1 ? "dbo." + parts[0] : parts[parts.Length - 2] + "." + parts[parts.Length - 1];
        }

        /// <summary>CREATE PROCEDURE name [@p type [= default] [OUTPUT], ...] AS body</summary>
        void DefineProcedure(string text)
        {
            var m = Regex.Match(text, @"^\s*CREATE\s+(?:OR\s+ALTER\s+)?PROC(?:EDURE)?\s+((?:\[[^\]]+\]|\w+)(?:\s*\.\s*(?:\[[^\]]+\]|\w+))?)\s*\(?(.*?)\)?\s+AS\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Define("StandInProcedures", m.Groups, false);
        }

        /// <summary>
        /// Keeps a procedure (its schema.name) or a function (CREATE FUNCTION name (@p type, ...)
        /// RETURNS type AS BEGIN RETURN expression END, or RETURNS TABLE AS RETURN (SELECT ...): its name
        /// alone, the expression or SELECT in plain SQLite SQL).
        /// </summary>
        void Define(string table, GroupCollection g, bool bareName)
        {
            string name = ProcedureKey(g[1].Value);
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "INSERT OR REPLACE INTO " + table + " (Name, Parameters, Body) VALUES (@n, @p, @b)";
                cmd.Parameters.Add(new SqliteParameter("@n", bareName ? name.Substring(name.LastIndexOf('.') + 1) : name));
                cmd.Parameters.Add(new SqliteParameter("@p", g[2].Value.Trim()));
                cmd.Parameters.Add(new SqliteParameter("@b", g[3].Value.Trim().TrimEnd(';')));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A statement in SQLite with the @variables it names bound (an unknown one is NULL).</summary>
        Result Sqlite(string statement, Dictionary<string, Variable> vars)
        {
            var bound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (Match v in Regex.Matches(Outside(statement), @"@\w+"))
            {
                Variable var;
                bound[v.Value] = vars.TryGetValue(v.Value, out var) ? var.Value : DBNull.Value;
            }
            var parameters = bound.Select(b => new Parameter { Name = b.Key, Value = b.Value }).ToList();
            Result result;
            try { result = store.Execute(db, statement, parameters); }
            catch (SqliteException ex) when (ex.ErrorCode == SQLiteErrorCode.Error)
            {
                store.Record(database, "statement", statement, parameters, "not run, empty result: " + ex.Message.Replace(Environment.NewLine, " "));
                return new Result();
            }
            catch (Exception ex)
            {
                result = store.Failure(database, ex);
                store.Record(database, "statement", statement, parameters, "error: " + result.Error);
                return result;
            }
            // SELECT @a, @b: the columns have the variables' declared types
            var items = Regex.Match(statement.Trim(), @"^SELECT\s+(@\w+(\s*,\s*@\w+)*)\s*;?$", RegexOptions.IgnoreCase);
            if (items.Success && result.Sets.Count == 1)
                result.Sets[0].Types = items.Groups[1].Value.Split(',').Select(n => vars.ContainsKey(n.Trim()) ? vars[n.Trim()].Type : null).ToArray();
            return result;
        }

        void Assign(Dictionary<string, Variable> vars, string name, object value)
        {
            Variable v;
            DateTime when;
            if (!vars.TryGetValue(name, out v)) vars[name] = v = new Variable();
            v.Assigned = true;
            string type = (v.Type ?? "").ToLowerInvariant();
            if (value is DBNull || value == null) v.Value = DBNull.Value;
            else if (type.StartsWith("bigint")) v.Value = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            else if (type.StartsWith("int") || type.StartsWith("smallint") || type.StartsWith("tinyint")) v.Value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            else if (Regex.IsMatch(type, @"^(small)?datetime2?\b|^date\b") && value is string && DateTime.TryParse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.None, out when))
                v.Value = when; // kept as ISO text with a space, as the tables hold it
            else v.Value = value;
        }

        /// <summary>A literal (number, 'text', N'text', 0x.., NULL), a @variable, or else an expression SQLite computes.</summary>
        object Evaluate(string expr, Dictionary<string, Variable> vars)
        {
            expr = expr.Trim();
            Variable v;
            long l;
            decimal d;
            if (expr.StartsWith("@")) return vars.TryGetValue(expr, out v) ? v.Value : DBNull.Value;
            if (expr.Equals("NULL", StringComparison.OrdinalIgnoreCase) || expr.Equals("DEFAULT", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            var s = Regex.Match(expr, @"^N?'((?:[^']|'')*)'$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (s.Success) return s.Groups[1].Value.Replace("''", "'");
            if (long.TryParse(expr, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out l)) return l;
            if (decimal.TryParse(expr, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
            if (Regex.IsMatch(expr, "^0x[0-9A-Fa-f]*$"))
                return Enumerable.Range(0, (expr.Length - 2) / 2).Select(i => Convert.ToByte(expr.Substring(2 + i * 2, 2), 16)).ToArray();
            if (Regex.IsMatch(expr, @"^\w+$")) return expr; // a bare word is a string in an EXEC argument
            var r = Sqlite("SELECT " + expr, vars);
            return r.Sets.Count > 0 && r.Sets[0].Rows.Count > 0 ? r.Sets[0].Rows[0][0] : DBNull.Value;
        }

        static void Merge(Result into, Result r)
        {
            if (r.Error != null) { into.Error = r.Error; into.ErrorNumber = r.ErrorNumber; into.ErrorAt = into.Sets.Count + (r.ErrorAt < 0 ? r.Sets.Count : r.ErrorAt); }
            into.Sets.AddRange(r.Sets);
            if (r.RecordsAffected >= 0) into.RecordsAffected = Math.Max(0, into.RecordsAffected) + r.RecordsAffected;
        }

        static string Outcome(Result r)
        {
            return r.Error != null ? "error: " + r.Error : r.Sets.Sum(s => s.Rows.Count) + " rows read, " + r.RecordsAffected + " affected";
        }

        /// <summary>
        /// The statements of a text: split at ; and, after a DECLARE, SET or EXEC statement, before
        /// the next statement keyword (T-SQL needs no ; between them).
        /// </summary>
        static List<string> Statements(string text)
        {
            var list = new List<string>();
            var current = new StringBuilder();
            Walk(text, (i, top) =>
            {
                if (top && text[i] == ';')
                {
                    Add(list, current);
                    return;
                }
                if (top && (i == 0 || !(char.IsLetterOrDigit(text[i - 1]) || text[i - 1] == '_' || text[i - 1] == '@' || text[i - 1] == '.')))
                {
                    var k = Keyword.Match(text, i);
                    if (k.Success && ScriptWord.IsMatch(current.ToString().TrimStart()))
                        Add(list, current);
                }
                current.Append(text[i]);
            });
            Add(list, current);
            return list;
        }

        static void Add(List<string> list, StringBuilder current)
        {
            string s = current.ToString().Trim();
            if (s.Length > 0) list.Add(s);
            current.Clear();
        }

        /// <summary>Text parts split at a separator outside quotes, brackets and parentheses.</summary>
        static List<string> SplitTop(string text, char separator)
        {
            var list = new List<string>();
            var current = new StringBuilder();
            Walk(text, (i, top) =>
            {
                if (top && text[i] == separator) { list.Add(current.ToString()); current.Clear(); }
                else current.Append(text[i]);
            });
            list.Add(current.ToString());
            return list;
        }

        /// <summary>The text with what stands in quotes and comments blanked out.</summary>
        internal static string Outside(string text)
        {
            var b = new StringBuilder(text);
            Walk(text, (i, top) => { }, i => b[i] = ' ');
            return b.ToString();
        }

        /// <summary>
        /// Calls each(i, top) for every character; top: outside quotes, [names], comments and
        /// parentheses. inside(i) is called for characters within quotes and comments.
        /// </summary>
        static void Walk(string text, Action<int, bool> each, Action<int> inside = null)
        {
            char close = '\0';
            int depth = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i], next = i + 1 < text.Length ? text[i + 1] : '\0';
                if (close != '\0')
                {
                    if (close == '\n' ? c == '\n' : close == '/' ? c == '*' && next == '/' : c == close && next != close)
                    {
                        if (close == '/') { each(i, false); i++; }
                        close = '\0';
                    }
                    else if (c == close && close != '\n') { each(i, false); i++; }
                    else if (inside != null && close != ']') inside(i);
                    each(i, false);
                    continue;
                }
                if (c == '\'' || c == '"') close = c;
                else if (c == '[') close = ']';
                else if (c == '-' && next == '-') close = '\n';
                else if (c == '/' && next == '*') close = '/';
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                each(i, close == '\0' && depth == 0 && c != ')');
            }
        }
    }
}
