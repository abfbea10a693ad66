using System;
using System.Collections.Generic;
using System.Text;

namespace Genesis.Database
{
	/// <summary>
	/// Statements (the text of ParamStatements) run together as one batch. Each ParamStatement
	/// carries its own parameters, so statements with the same parameter names do not clash.
	/// </summary>
	public class ParamStatementBatch
	{
		private readonly List<string> statements = new List<string>();

		public int Count
		{
			get { return statements.Count; }
		}

		public void AddToBatch(string statement)
		{
			if (!String.IsNullOrEmpty(statement))
			{
				statements.Add(statement);
			}
		}

		/// <summary>The statements in order, each ended by a semicolon, one a line.</summary>
		public override string ToString()
		{
			StringBuilder batch = new StringBuilder();
			foreach (string statement in statements)
			{
				string text = statement.TrimEnd();
				batch.Append(text);
				if (!text.EndsWith(";"))
				{
					batch.Append(';');
				}
				batch.Append(Environment.NewLine);
			}
			return batch.ToString();
		}
	}
}
