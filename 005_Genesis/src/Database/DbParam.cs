using System;
using System.Data;
using System.Globalization;

namespace Genesis.Database
{
	/// <summary>
	/// One value of a ParamStatement: its name, value, SQL type, size and string options.
	/// It fills one {n} slot of the statement's CommandText.
	/// </summary>
	public class DbParam : IDbParam
	{
		/// <summary>
		/// How a string value is written where its slot stands. A value that travels as a parameter
		/// needs no quoting, and a slot inside [ ], ' ' or " " of the caller's text is escaped for
		/// that place, so the quoting options (AddQuotes, AutoQuote, QuoteIfNeeded, SingleQuote,
		/// AddSingleQuotesAndProtectSingleQuotes, EncodeTick, AutoAppendTickMarks, Literal,
		/// NotLiteral, DynamicSqlTextParm) and AllowNull (a null is NULL anyway) change nothing.
		/// </summary>
		[Flags]
		public enum StringOptions
		{
			NotDefined = 0,
			Normal = 0,
			/// <summary>A bare slot gets the value itself as SQL text (for example a table name).</summary>
			NoQuotes = 1 << 0,
			AddQuotes = 1 << 1,
			AutoQuote = 1 << 2,
			QuoteIfNeeded = 1 << 3,
			SingleQuote = 1 << 4,
			AddSingleQuotesAndProtectSingleQuotes = 1 << 5,
			EncodeTick = 1 << 6,
			AutoAppendTickMarks = 1 << 7,
			/// <summary>A bare slot gets the value as a [bracketed] name (a column alias).</summary>
			Brackets = 1 << 8,
			Literal = 1 << 9,
			NotLiteral = 1 << 10,
			/// <summary>A % is appended to the value of the parameter (a LIKE pattern).</summary>
			AppendWildcard = 1 << 11,
			AllowNull = 1 << 12,
			/// <summary>A null value goes as an empty string.</summary>
			DbNullIsEmpty = 1 << 13,
			/// <summary>An empty string goes as NULL.</summary>
			NotEmptyString = 1 << 14,
			/// <summary>An empty string goes as NULL.</summary>
			SuppressNullEmptyParam = 1 << 15,
			/// <summary>An nchar/nvarchar value is written without the N prefix.</summary>
			SuppressPrefixN = 1 << 16,
			/// <summary>A string parameter is declared with the length of its value.</summary>
			AutoDetectLength = 1 << 17,
			/// <summary>A string parameter is declared with the given size (as without options).</summary>
			UseGivenSize = 1 << 18,
			DynamicSqlTextParm = 1 << 19,
		}

		public DbParam(string name, object value, SqlDbType type)
			: this(name, value, type, 0, StringOptions.NotDefined)
		{
		}

		public DbParam(string name, object value, SqlDbType type, int size)
			: this(name, value, type, size, StringOptions.NotDefined)
		{
		}

		public DbParam(string name, object value, SqlDbType type, int size, StringOptions options)
		{
			Name = name;
			Value = value;
			DbType = type;
			Size = size;
			Options = options;
		}

		public string Name { get; private set; }
		public object Value { get; private set; }
		public SqlDbType DbType { get; private set; }
		public int Size { get; private set; }
		public StringOptions Options { get; private set; }

		bool Has(StringOptions option)
		{
			return (Options & option) == option;
		}

		bool IsString
		{
			get
			{
				return DbType == SqlDbType.VarChar || DbType == SqlDbType.NVarChar
					|| DbType == SqlDbType.Char || DbType == SqlDbType.NChar;
			}
		}

		bool IsUnicode
		{
			get { return DbType == SqlDbType.NVarChar || DbType == SqlDbType.NChar; }
		}

		/// <summary>The value as plain text (a null is empty); dates in the SQL style 121.</summary>
		internal string Text
		{
			get
			{
				object value = Value;
				if (value == null || value is DBNull)
					return string.Empty;
				if (value is DateTime)
					return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
				if (value is DateTimeOffset)
					return ((DateTimeOffset)value).ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);
				return Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// The value as it goes to the server, of the CLR type of DbType, with the options applied;
		/// DBNull.Value for NULL.
		/// </summary>
		public object PreparedValue
		{
			get
			{
				object value = Value;
				bool isNull = value == null || value is DBNull;
				if (IsString)
				{
					if (isNull && !Has(StringOptions.DbNullIsEmpty))
						return DBNull.Value;
					string text = Text;
					if (text.Length == 0 && (Has(StringOptions.NotEmptyString) || Has(StringOptions.SuppressNullEmptyParam)))
						return DBNull.Value;
					if (Has(StringOptions.AppendWildcard))
						text += "%";
					return text;
				}
				if (isNull)
					return DBNull.Value;
				CultureInfo inv = CultureInfo.InvariantCulture;
				switch (DbType)
				{
					case SqlDbType.BigInt: return Convert.ToInt64(value, inv);
					case SqlDbType.Int: return Convert.ToInt32(value, inv);
					case SqlDbType.SmallInt: return Convert.ToInt16(value, inv);
					case SqlDbType.TinyInt: return Convert.ToByte(value, inv);
					case SqlDbType.Bit:
						string s = value as string;
						if (s != null)
							return s.Trim() == "1" || (s.Trim() != "0" && bool.Parse(s));
						return Convert.ToBoolean(value, inv);
					case SqlDbType.Decimal: return Convert.ToDecimal(value, inv);
					case SqlDbType.Float:
					case SqlDbType.Real: return Convert.ToDouble(value, inv);
					case SqlDbType.DateTime:
						if (value is DateTimeOffset)
							return ((DateTimeOffset)value).DateTime;
						return Convert.ToDateTime(value, inv);
					case SqlDbType.DateTimeOffset:
						if (value is DateTimeOffset)
							return value;
						if (value is string)
							return DateTimeOffset.Parse((string)value, inv);
						return new DateTimeOffset(Convert.ToDateTime(value, inv));
					case SqlDbType.UniqueIdentifier:
						return value is Guid ? value : new Guid(Convert.ToString(value, inv));
					default:
						throw new NotSupportedException("DbParam " + Name + ": SqlDbType." + DbType + " is not supported.");
				}
			}
		}

		/// <summary>The T-SQL type the parameter is declared with, e.g. int or varchar(100).</summary>
		internal string SqlTypeName
		{
			get
			{
				if (IsString)
				{
					int size = Size;
					if (size <= 0 || Has(StringOptions.AutoDetectLength))
					{
						string text = PreparedValue as string;
						size = Math.Max(1, text == null ? 0 : text.Length);
					}
					int most = IsUnicode ? 4000 : 8000;
					string name = DbType.ToString().ToLowerInvariant();
					if (size > most)
						return DbType == SqlDbType.VarChar || DbType == SqlDbType.NVarChar ? name + "(max)" : name + "(" + most + ")";
					return name + "(" + size + ")";
				}
				switch (DbType)
				{
					case SqlDbType.BigInt:
					case SqlDbType.Int:
					case SqlDbType.SmallInt:
					case SqlDbType.TinyInt:
					case SqlDbType.Bit:
					case SqlDbType.Float:
					case SqlDbType.Real:
					case SqlDbType.DateTime:
					case SqlDbType.UniqueIdentifier:
						return DbType.ToString().ToLowerInvariant();
					case SqlDbType.DateTimeOffset:
						return "datetimeoffset(7)";
					case SqlDbType.Decimal:
						object value = PreparedValue;
						int scale = value is decimal ? (decimal.GetBits((decimal)value)[3] >> 16) & 0xFF : 0;
						return "decimal(38," + scale + ")";
					default:
						throw new NotSupportedException("DbParam " + Name + ": SqlDbType." + DbType + " is not supported.");
				}
			}
		}

		/// <summary>The prepared value as a T-SQL constant of the declared type.</summary>
		internal string SqlLiteral
		{
			get
			{
				object value = PreparedValue;
				if (value is DBNull)
					return "NULL";
				CultureInfo inv = CultureInfo.InvariantCulture;
				if (value is string)
					return (IsUnicode && !Has(StringOptions.SuppressPrefixN) ? "N'" : "'") + ((string)value).Replace("'", "''") + "'";
				if (value is bool)
					return (bool)value ? "1" : "0";
				if (value is DateTime)
					return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", inv) + "'";
				if (value is DateTimeOffset)
					return "'" + ((DateTimeOffset)value).ToString("yyyy-MM-ddTHH:mm:ss.fffffffzzz", inv) + "'";
				if (value is Guid)
					return "'" + ((Guid)value).ToString("D") + "'";
				return Convert.ToString(value, inv);
			}
		}
	}
}
