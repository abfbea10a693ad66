// Stand-in for Microsoft SQL Server: reading RPC parameters and writing TDS tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A parameter of an RPC call as the client sent it.</summary>
    public class Parameter
    {
        public string Name;
        public object Value;
        /// <summary>An OUTPUT parameter: its value goes back to the caller.</summary>
        public bool Output;

        public override string ToString()
        {
            return Name + "=" + Store.Text(Value);
        }
    }

    /// <summary>What a statement gave: result sets, rows affected (-1: none) and an error, if any.</summary>
    public class Result
    {
        public readonly List<ResultSet> Sets = new List<ResultSet>();
        public int RecordsAffected = -1;
        public string Error;
        /// <summary>The error's number: 2627 for a key or unique breach (see Store.Failure), else 50000.</summary>
        public int ErrorNumber = 50000;
        /// <summary>How many of the sets come before the error, as the statements ran (-1: all of them).</summary>
        public int ErrorAt = -1;
    }

    public class ResultSet
    {
        public string[] Names;
        /// <summary>Declared column types (SQLite's declared types, or a variable's type), where known.</summary>
        public string[] Types;
        public readonly List<object[]> Rows = new List<object[]>();
    }

    class TdsReader
    {
        readonly byte[] m;
        int at;
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public TdsReader(byte[] message, int start) { m = message; at = start; }
        public bool End { get { return at >= m.Length; } }
        public byte Peek() { return m[at]; }
        public byte Byte() { return m[at++]; }
        public int UShort() { at += 2; return BitConverter.ToUInt16(m, at - 2); }
        public int Int() { at += 4; return BitConverter.ToInt32(m, at - 4); }
        public long Long() { at += 8; return BitConverter.ToInt64(m, at - 8); }
        public string Unicode(int chars) { at += chars * 2; return Encoding.Unicode.GetString(m, at - chars * 2, chars * 2); }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(m, at, b, 0, n); at += n; return b; }

        public Parameter Parameter()
        {
            var p = new Parameter { Name = Unicode(Byte()) };
            // Only the by-reference bit of the status flags is read, and the default-value bit is
            // ignored. SQL Server uses the parameter's default when that bit is set.
            p.Output = (Byte() & 0x01) != 0; // status flags: by reference
            p.Value = Value(Byte());
            return p;
        }

        object Value(byte type)
        {
            int len, scale;
            switch (type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return (long)Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return (long)(short)UShort();
                case 0x38: return (long)Int();
                case 0x7F: return Long();
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: case 0x3A: case 0x3C: case 0x7A:
                    return Fixed(type == 0x3D || type == 0x3A ? (byte)0x6F : (byte)0x6E, type == 0x3D || type == 0x3C ? 8 : 4);
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    Byte();
                    len = Byte();
                    return len == 0 ? DBNull.Value : Fixed(type, len);
                case 0x6A: case 0x6C:
                    Byte(); Byte();
                    scale = Byte();
                    len = Byte();
                    return len == 0 ? DBNull.Value : Decimal(len, scale);
                case 0x28:
                    len = Byte();
                    return len == 0 ? DBNull.Value : (object)Date();
                case 0x29: case 0x2A: case 0x2B:
                    scale = Byte();
                    len = Byte();
                    if (len == 0) return DBNull.Value;
                    long ticks = Time(len - (type == 0x29 ? 0 : type == 0x2A ? 3 : 5), scale);
                    if (type == 0x29) return new TimeSpan(ticks);
                    var dt = Date().AddTicks(ticks);
                    if (type == 0x2A) return dt;
                    return new DateTimeOffset(dt).ToOffset(TimeSpan.FromMinutes((short)UShort()));
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    int max = UShort();
                    if (type != 0xA5 && type != 0xAD) Bytes(5); // collation
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { len = UShort(); data = len == 0xFFFF ? null : Bytes(len); }
                    return Decode(type, data);
                case 0x23: case 0x63: case 0x22:
                    Int();
                    if (type != 0x22) Bytes(5);
                    len = Int();
                    return Decode(type, len == -1 ? null : Bytes(len));
                case 0xF1:
                    // A typed xml parameter, one bound to a schema collection, throws here, while
                    // SQL Server accepts it.
                    if (Byte() != 0) throw new NotSupportedException("typed xml parameter");
                    return Decode(0xE7, Plp());
                default:
                    // Any other type, such as a table-valued parameter, throws here, while SQL
                    // Server accepts table-valued parameters.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }

        static object Decode(byte type, byte[] data)
        {
            if (data == null) return DBNull.Value;
            switch (type)
            {
                case 0xE7: case 0xEF: case 0x63: return Encoding.Unicode.GetString(data);
                // varchar and text data is decoded as Latin-1 whatever collation was sent, unlike
                // SQL Server, which uses the collation's code page.
                case 0xA7: case 0xAF: case 0x23: return Latin1.GetString(data);
                default: return data;
            }
        }

        byte[] Plp()
        {
            if (Long() == -1) return null;
            var s = new MemoryStream();
            int chunk;
            while ((chunk = Int()) != 0) s.Write(Bytes(chunk), 0, chunk);
            return s.ToArray();
        }

        object Fixed(byte type, int len)
        {
            switch (type)
            {
                case 0x26: return len == 1 ? Byte() : len == 2 ? (short)UShort() : len == 4 ? Int() : Long();
                case 0x68: return Byte() != 0;
                case 0x6D: return len == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                case 0x6E:
                    if (len == 4) return Int() / 10000m;
                    long high = Int(), low = (uint)Int();
                    return ((high << 32) | low) / 10000m;
                case 0x6F:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(UShort()).AddMinutes(UShort());
                    int days = Int();
                    long t = (uint)Int();
                    return new DateTime(1900, 1, 1).AddDays(days).AddTicks((t * TimeSpan.TicksPerSecond + 150) / 300);
                default: return new Guid(Bytes(16));
            }
        }

        object Decimal(int len, int scale)
        {
            bool positive = Byte() == 1;
            var b = new byte[16];
            Buffer.BlockCopy(Bytes(len - 1), 0, b, 0, len - 1);
            return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), !positive, (byte)scale);
        }

        DateTime Date()
        {
            int days = Byte() | (Byte() << 8) | (Byte() << 16);
            return new DateTime(days * TimeSpan.TicksPerDay);
        }

        long Time(int len, int scale)
        {
            long v = 0;
            for (int i = 0; i < len; i++) v |= (long)Byte() << (8 * i);
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }
    }

    class TokenWriter
    {
        readonly MemoryStream s = new MemoryStream();
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public byte[] ToArray() { return s.ToArray(); }
        public void Byte(byte b) { s.WriteByte(b); }
        public void Bytes(byte[] b) { s.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string v) { Byte((byte)v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
        public void USVarChar(string v) { UShort(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

        public void EnvChange(byte type, byte[] value, bool isString)
        {
            Byte(0xE3);
            UShort(value.Length + 3);
            Byte(type);
            Byte((byte)(isString ? value.Length / 2 : value.Length));
            Bytes(value);
            Byte(0);
        }

        public void Error(int number, string message)
        {
            var e = new TokenWriter();
            e.Int(number); e.Byte(1); e.Byte(16);
            e.USVarChar(message); e.BVarChar("SQLSTANDIN"); e.BVarChar(""); e.Int(1);
            byte[] b = e.ToArray();
            Byte(0xAA); UShort(b.Length); Bytes(b);
        }

        public void Done(int status, int command, long count, byte token = 0xFD)
        {
            Byte(token); UShort(status); UShort(command); Long(count);
        }

        /// <summary>The tokens of a batch's (or an RPC call's) result; outputs: the call's OUTPUT parameters.</summary>
        public void Result(Result r, bool inProc, bool more, List<Parameter> outputs = null)
        {
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            for (int i = 0; i <= r.Sets.Count; i++)
            {
                if (r.Error != null && i == (r.ErrorAt < 0 ? r.Sets.Count : r.ErrorAt)) Error(r.ErrorNumber, r.Error);
                if (i < r.Sets.Count) ResultSet(r.Sets[i], done);
            }
            int status = (r.Error != null ? 0x0002 : 0) | (r.RecordsAffected >= 0 ? 0x0010 : 0);
            if (!inProc)
            {
                Done(status, 0xC3, Math.Max(0, r.RecordsAffected));
                return;
            }
            Done(status | 0x0001, 0xC3, Math.Max(0, r.RecordsAffected), 0xFF);
            // The return status is always 0 here, unlike SQL Server, which sends the value the
            // procedure returned.
            Byte(0x79); Int(0);
            foreach (var p in outputs ?? new List<Parameter>())
                ReturnValue(p);
            Done(more ? 1 : 0, 0xE0, 0, 0xFE);
        }

        enum Kind { Bit, Int, BigInt, Float, Decimal, DateTime, Guid, NVarChar, VarBinary, TinyInt, SmallInt, DateTimeOffset }

        void ResultSet(ResultSet set, byte done)
        {
            int n = set.Names.Length;
            var kinds = new Kind[n];
            var scales = new int[n];
            Byte(0x81); UShort(n);
            for (int c = 0; c < n; c++)
            {
                kinds[c] = ColumnKind(set, c, out scales[c]);
                // Every column is sent as nullable with user type 0, whatever its source declares.
                // SQL Server reports each column's actual nullability.
                Int(0); UShort(0x0001);
                TypeInfo(kinds[c], scales[c]);
                BVarChar(set.Names[c]);
            }
            foreach (var row in set.Rows)
            {
                Byte(0xD1);
                for (int c = 0; c < n; c++)
                    Value(kinds[c], scales[c], row[c]);
            }
            Done(0x0011, 0xC1, set.Rows.Count, done);
        }

        /// <summary>RETURNVALUE: an OUTPUT parameter's name, type (from its value) and value.</summary>
        void ReturnValue(Parameter p)
        {
            int scale;
            var set = new ResultSet { Names = new[] { p.Name } };
            set.Rows.Add(new[] { p.Value });
            // The OUTPUT parameter's type comes from its value here, unlike SQL Server, which
            // returns the type the parameter was declared with.
            Kind kind = ColumnKind(set, 0, out scale);
            Byte(0xAC); UShort(0); BVarChar(p.Name.StartsWith("@") ? p.Name : "@" + p.Name);
            Byte(0x01); Int(0); UShort(0x0001);
            TypeInfo(kind, scale);
            Value(kind, scale, p.Value);
        }

        void TypeInfo(Kind kind, int scale)
        {
            switch (kind)
            {
                case Kind.Bit: Byte(0x68); Byte(1); break;
                case Kind.Int: Byte(0x26); Byte(4); break;
                case Kind.BigInt: Byte(0x26); Byte(8); break;
                case Kind.TinyInt: Byte(0x26); Byte(1); break;
                case Kind.SmallInt: Byte(0x26); Byte(2); break;
                case Kind.DateTimeOffset: Byte(0x2B); Byte(7); break;
                case Kind.Float: Byte(0x6D); Byte(8); break;
                // Decimal columns always claim precision 38, with the largest scale found in the
                // data. SQL Server reports the declared precision and scale.
                case Kind.Decimal: Byte(0x6A); Byte(17); Byte(38); Byte((byte)scale); break;
                case Kind.DateTime: Byte(0x6F); Byte(8); break;
                case Kind.Guid: Byte(0x24); Byte(16); break;
                // Text columns are always sent as nvarchar(max) with one fixed collation. SQL
                // Server reports the declared type, length and the column's collation.
                case Kind.NVarChar: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                case Kind.VarBinary: Byte(0xA5); UShort(0xFFFF); break;
            }
        }

        static Kind ColumnKind(ResultSet set, int c, out int scale)
        {
            scale = 0;
            // A column declared with a SQL Server type keeps that type.
            string type = set.Types != null && c < set.Types.Length && set.Types[c] != null ? set.Types[c].Split('(')[0].Trim().ToLowerInvariant() : "";
            switch (type)
            {
                case "bigint": case "integer": return Kind.BigInt; // SQLite's INTEGER is 64 bits wide
                case "int": return Kind.Int;
                case "smallint": return Kind.SmallInt;
                case "tinyint": return Kind.TinyInt;
                case "bit": return Kind.Bit;
                case "datetimeoffset": return Kind.DateTimeOffset;
            }
            // Without a known declared type, a column's type is chosen from its row values, so one
            // query can give different column types as its data changes. SQL Server's metadata
            // follows the query's declared types.
            Kind? kind = null;
            foreach (var row in set.Rows)
            {
                object v = row[c];
                if (v == null || v is DBNull) continue;
                Kind k = v is bool ? Kind.Bit
                    : v is byte || v is short || v is int || (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) ? Kind.Int
                    : v is long ? Kind.BigInt
                    : v is float || v is double ? Kind.Float
                    : v is decimal ? Kind.Decimal
                    : v is DateTime ? Kind.DateTime
                    : v is Guid ? Kind.Guid
                    : v is byte[] ? Kind.VarBinary : Kind.NVarChar;
                if (k == Kind.Decimal) scale = Math.Max(scale, (decimal.GetBits((decimal)v)[3] >> 16) & 0xFF);
                if (kind == null || kind == k) kind = k;
                else if ((kind == Kind.Int || kind == Kind.BigInt) && (k == Kind.Int || k == Kind.BigInt)) kind = Kind.BigInt;
                else if ((kind == Kind.Int || kind == Kind.BigInt || kind == Kind.Decimal) && (k == Kind.Int || k == Kind.BigInt || k == Kind.Decimal)) kind = Kind.Decimal;
                else return Kind.NVarChar;
            }
            return kind ?? Kind.NVarChar;
        }

        void Value(Kind kind, int scale, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (kind)
            {
                case Kind.NVarChar:
                case Kind.VarBinary:
                    if (isNull) { Long(-1); return; }
                    byte[] data = kind == Kind.VarBinary ? (byte[])v : Encoding.Unicode.GetBytes(Store.Text(v));
                    Long(data.Length);
                    if (data.Length > 0) { Int(data.Length); Bytes(data); }
                    Int(0);
                    return;
            }
            if (isNull) { Byte(0); return; }
            switch (kind)
            {
                case Kind.Bit: Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case Kind.TinyInt: Byte(1); Byte(Convert.ToByte(v)); break;
                case Kind.SmallInt: Byte(2); UShort(Convert.ToInt16(v)); break;
                case Kind.DateTimeOffset:
                    // scale 7: time of day (UTC) in 100 ns, 5 bytes; days since 0001-01-01 (UTC), 3 bytes; offset in minutes
                    DateTimeOffset dto;
                    if (v is DateTimeOffset) dto = (DateTimeOffset)v;
                    else if (!DateTimeOffset.TryParse(Store.Text(v), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out dto)) { Byte(0); break; }
                    DateTime utc = dto.UtcDateTime;
                    Byte(10);
                    Bytes(BitConverter.GetBytes(utc.TimeOfDay.Ticks).Take(5).ToArray());
                    Bytes(BitConverter.GetBytes((int)(utc.Date.Ticks / TimeSpan.TicksPerDay)).Take(3).ToArray());
                    UShort((short)dto.Offset.TotalMinutes);
                    break;
                case Kind.Int: Byte(4); Int(Convert.ToInt32(v)); break;
                case Kind.BigInt: Byte(8); Long(Convert.ToInt64(v)); break;
                case Kind.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case Kind.Guid: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
                case Kind.DateTime:
                    long ticks = ((DateTime)v - new DateTime(1900, 1, 1)).Ticks;
                    long days = (long)Math.Floor((double)ticks / TimeSpan.TicksPerDay);
                    Byte(8); Int((int)days); Int((int)((ticks - days * TimeSpan.TicksPerDay) * 300 / TimeSpan.TicksPerSecond));
                    break;
                case Kind.Decimal:
                    int[] bits = decimal.GetBits(Convert.ToDecimal(v) + new decimal(0, 0, 0, false, (byte)scale));
                    Byte(17); Byte((byte)(bits[3] < 0 ? 0 : 1));
                    Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                    break;
            }
        }
    }
}
