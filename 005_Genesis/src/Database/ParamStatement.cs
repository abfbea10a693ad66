using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Genesis.Database
{
	/// <summary>
	/// SQL text whose {0}, {1} ... slots are filled by Params in order; a slot may stand many times.
	/// ToString() gives T-SQL that runs on its own: the values travel as typed parameters of
	/// sp_executesql, each slot becoming its parameter's name, and the caller's text stays as written.
	/// </summary>
	public class ParamStatement : MultiStatement
	{
		private static readonly Regex Variable = new Regex(@"@[\w@#$]+");
		private static readonly Regex ExecuteAs = new Regex(@"^\s*EXEC(UTE)?\s+AS\s", RegexOptions.IgnoreCase);

		private readonly DbParamCollection myParams = new DbParamCollection();

		public string CommandText { get; set; }

		public DbParamCollection Params
		{
			get { return myParams; }
		}

		/// <summary>
		/// The statement as T-SQL text. A bare slot becomes its parameter's name (a NoQuotes value is
		/// written as SQL text, a Brackets value or a slot right after AS as a [name]). A slot inside
		/// [ ], ' ' or " " of the text is a part of a name or string there, so the value is written in
		/// it with that closing mark doubled; a slot in a comment stays as it is. EXECUTE AS must stay in the caller's scope, which
		/// sp_executesql would end, so it gets its parameters declared in front of it instead.
		/// </summary>
		public override string ToString()
		{
			string text = CommandText ?? String.Empty;
			HashSet<string> taken = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (Match match in Variable.Matches(text))
			{
				taken.Add(match.Value);
			}
			Dictionary<DbParam, string> names = new Dictionary<DbParam, string>();
			List<DbParam> used = new List<DbParam>();

			StringBuilder sql = new StringBuilder(text.Length);
			char close = '\0';
			int commentDepth = 0;
			bool lineComment = false;
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				char next = i + 1 < text.Length ? text[i + 1] : '\0';
				int slot, length;
				if (lineComment)
				{
					lineComment = c != '\n';
					sql.Append(c);
					i++;
					continue;
				}
				if (commentDepth > 0)
				{
					if (c == '/' && next == '*' || c == '*' && next == '/')
					{
						commentDepth += c == '/' ? 1 : -1;
						sql.Append(c).Append(next);
						i += 2;
					}
					else
					{
						sql.Append(c);
						i++;
					}
					continue;
				}
				if (ReadSlot(text, i, out slot, out length))
				{
					IDbParam item = Slot(slot);
					sql.Append(close == '\0'
						? Bare(item, AfterAs(text, i), names, used, taken)
						: Inside(item, close));
					i += length;
					continue;
				}
				else if (close != '\0')
				{
					if (c == close && next == close)
					{
						sql.Append(c).Append(next);
						i += 2;
						continue;
					}
					if (c == close)
						close = '\0';
				}
				else if (c == '\'' || c == '"')
					close = c;
				else if (c == '[')
					close = ']';
				else if (c == '-' && next == '-' || c == '/' && next == '*')
				{
					lineComment = c == '-';
					commentDepth = c == '/' ? 1 : 0;
					sql.Append(c).Append(next);
					i += 2;
					continue;
				}
				sql.Append(c);
				i++;
			}

			if (used.Count == 0)
				return sql.ToString();
			if (ExecuteAs.IsMatch(text))
				return "DECLARE " + String.Join(", ", used.Select(p => names[p] + " " + p.SqlTypeName + " = " + p.SqlLiteral))
					+ ";" + Environment.NewLine + sql;
			return "EXEC sp_executesql N'" + sql.Replace("'", "''") + "', N'"
				+ String.Join(", ", used.Select(p => names[p] + " " + p.SqlTypeName)) + "', "
				+ String.Join(", ", used.Select(p => names[p] + " = " + p.SqlLiteral));
		}

		private static bool ReadSlot(string text, int start, out int slot, out int length)
		{
			slot = 0;
			length = 0;
			if (text[start] != '{')
				return false;
			int i = start + 1;
			while (i < text.Length && Char.IsDigit(text[i]) && i - start < 10)
				i++;
			if (i == start + 1 || i >= text.Length || text[i] != '}')
				return false;
			slot = Int32.Parse(text.Substring(start + 1, i - start - 1));
			length = i + 1 - start;
			return true;
		}

		private IDbParam Slot(int slot)
		{
			if (slot >= myParams.Count)
				throw new FormatException("The statement has no parameter for {" + slot + "}: " + myParams.Count + " given.");
			return myParams[slot];
		}

		/// <summary>Whether the slot at index follows the keyword AS (a column alias).</summary>
		private static bool AfterAs(string text, int index)
		{
			int i = index - 1;
			while (i >= 0 && Char.IsWhiteSpace(text[i]))
				i--;
			return i >= 1 && String.Compare(text, i - 1, "as", 0, 2, StringComparison.OrdinalIgnoreCase) == 0
				&& (i < 2 || !(Char.IsLetterOrDigit(text[i - 2]) || text[i - 2] == '_' || text[i - 2] == '@'));
		}

		private static string Bare(IDbParam item, bool alias, Dictionary<DbParam, string> names, List<DbParam> used, HashSet<string> taken)
		{
			DbParamCollection list = item as DbParamCollection;
			if (list != null)
				return list.Count == 0 ? "NULL" : String.Join(", ", list.Select(p => Bare(p, alias, names, used, taken)));
			DbParam param = (DbParam)item;
			if ((param.Options & DbParam.StringOptions.NoQuotes) != 0)
				return param.Text;
			if (alias || (param.Options & DbParam.StringOptions.Brackets) != 0)
				return "[" + param.Text.Replace("]", "]]") + "]";
			string name;
			if (!names.TryGetValue(param, out name))
			{
				string stem = Regex.Replace((param.Name ?? String.Empty).TrimStart('@'), @"\W", "_");
				if (stem.Length == 0 || Char.IsDigit(stem[0]))
					stem = "p" + stem;
				if (stem.Length > 100)
					stem = stem.Substring(0, 100);
				name = "@" + stem;
				for (int n = 2; !taken.Add(name); n++)
					name = "@" + stem + "_" + n;
				names.Add(param, name);
				used.Add(param);
			}
			return name;
		}

		private static string Inside(IDbParam item, char close)
		{
			DbParamCollection list = item as DbParamCollection;
			if (list != null)
				return String.Join(", ", list.Select(p => Inside(p, close)));
			return ((DbParam)item).Text.Replace(close.ToString(), new string(close, 2));
		}
	}
}
