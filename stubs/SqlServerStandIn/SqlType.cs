// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): a SQL Server data type, how it travels in TDS and how its values are kept in SQLite.
using System.Data.SqlTypes;
using System.Globalization;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class SqlType
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff";

        // Turkish_CI_AS: varchar values travel in code page 1254.
        public static readonly byte[] Collation = { 0x1F, 0x04, 0xD0, 0x00, 0x00 };

        public static readonly Encoding CodePage = CodePagesEncodingProvider.Instance.GetEncoding(1254);

        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public SqlType(string name, int length, byte precision, byte scale)
        {
            Name = name;
            Length = length;
            Precision = precision;
            Scale = scale;
        }

        // int, bigint, smallint, tinyint, bit, decimal, float, real, datetime, datetime2, date, time,
        // uniqueidentifier, nvarchar, nchar, varchar, char, varbinary, binary, ntext (an RPC argument only),
        // or table (a TVP).
        public string Name { get; }

        // Characters for text types, bytes for binary types, -1 for max.
        public int Length { get; }

        public byte Precision { get; }

        public byte Scale { get; }

        // Table type name of a table-valued parameter.
        public string TypeName { get; set; }

        public bool IsText => Name is "nvarchar" or "nchar" or "varchar" or "char";

        private bool IsBinary => Name is "varbinary" or "binary";

        private bool IsPlp => IsText ? Length < 0 || Length > 4000 : Length < 0 || Length > 8000;

        private int IntSize => Name switch { "tinyint" => 1, "smallint" => 2, "int" => 4, _ => 8 };

        public string SqlName => Name == "decimal" ? "decimal(" + Precision + "," + Scale + ")"
            : IsText || IsBinary ? Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")" : Name;

        public static SqlType Of(string name) => Parse(name);

        // Parses a declared type such as "DECIMAL(18, 6)", "nvarchar(max)", "[int]"; null if unknown.
        public static SqlType Parse(string text)
        {
            var match = Regex.Match((text ?? "").ToLowerInvariant().Replace("[", "").Replace("]", ""),
                @"^\s*([a-z][a-z0-9_]*)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\))?\s*$");
            if (!match.Success) return null;
            string name = match.Groups[1].Value, first = match.Groups[2].Value;
            int size = first == "" ? -2 : first == "max" ? -1 : int.Parse(first, Invariant);
            byte second = match.Groups[3].Success ? byte.Parse(match.Groups[3].Value, Invariant) : (byte)0;
            // Unlike SQL Server: decimal or numeric without precision becomes decimal(18,6) rather
            // than (18,0); a text or binary type without a length becomes max rather than length
            // 1, as a SQL Server declaration gives; time and datetime2 ignore a given precision
            // and always take scale 7; and text becomes nvarchar(max), though SQL Server's text is
            // non-Unicode.
            return name switch
            {
                "int" or "integer" => new SqlType("int", 0, 0, 0),
                "bigint" or "smallint" or "tinyint" or "bit" or "float" or "real" or "datetime" or "date" or "uniqueidentifier" => new SqlType(name, 0, 0, 0),
                "decimal" or "numeric" => size == -2 ? new SqlType("decimal", 0, 18, 6) : new SqlType("decimal", 0, (byte)size, second),
                "time" or "datetime2" => new SqlType(name, 0, 0, 7),
                "nvarchar" or "varchar" or "nchar" or "char" or "varbinary" or "binary" => new SqlType(name, size == -2 ? -1 : size, 0, 0),
                "text" or "ntext" => new SqlType("nvarchar", -1, 0, 0),
                _ => null
            };
        }

        // The type of a column known only by the values SQLite returned.
        public static SqlType FromValues(IEnumerable<object> values)
        {
            var kinds = values.Where(v => v is not DBNull).ToList();
            if (kinds.Count == 0 || kinds.Any(v => v is string))
                return new SqlType("nvarchar", kinds.Any(v => v is string s && s.Length > 4000) ? -1 : 4000, 0, 0);
            if (kinds.Any(v => v is byte[])) return new SqlType("varbinary", -1, 0, 0);
            if (kinds.Any(v => v is double)) return new SqlType("float", 0, 0, 0);
            return new SqlType(kinds.All(v => v is long n && n >= int.MinValue && n <= int.MaxValue) ? "int" : "bigint", 0, 0, 0);
        }

        // A CLR value (from the client or from SQLite) as SQLite keeps it.
        public static object ToSqlite(object value) => value switch
        {
            null or DBNull => DBNull.Value,
            bool flag => flag ? 1L : 0L,
            byte or short or int or long => Convert.ToInt64(value, Invariant),
            decimal or float or double => Convert.ToDouble(value, Invariant),
            DateTime date => date.ToString(DateFormat, Invariant),
            TimeSpan time => time.ToString(@"hh\:mm\:ss\.fffffff", Invariant),
            Guid guid => guid.ToString().ToUpperInvariant(),
            _ => value
        };

        // A SQLite or CLR value as the CLR value of this type; throws when it does not convert.
        public object ToClr(object value)
        {
            if (value is null or DBNull) return DBNull.Value;
            object Number() => value is string s ? decimal.Parse(s, NumberStyles.Float, Invariant) : value is bool b ? (b ? 1 : 0) : value;
            switch (Name)
            {
                // Convert rounds a fractional number half to even, so 2.5 gives 2 and 2.7 gives 3,
                // whereas SQL Server truncates a decimal or float toward zero for integer types
                // and rejects a string such as '2.7'.
                case "tinyint": return Convert.ToByte(Number());
                case "smallint": return Convert.ToInt16(Number());
                case "int": return Convert.ToInt32(Number());
                case "bigint": return Convert.ToInt64(Number());
                // A string such as 'TRUE' or 'FALSE' makes decimal.Parse throw here, whereas SQL
                // Server converts those two strings to 1 and 0.
                case "bit": return Convert.ToDecimal(Number()) != 0;
                case "float": return Convert.ToDouble(Number());
                case "real": return Convert.ToSingle(Number());
                case "decimal": return Math.Round(Convert.ToDecimal(Number()), Math.Min((int)Scale, 28), MidpointRounding.AwayFromZero);
                case "datetime" or "datetime2" or "date":
                    DateTime date = value is DateTime d ? d : DateTime.Parse((string)value, Invariant);
                    if (Name == "datetime" && date.Year < 1753) throw new OverflowException();
                    return Name == "date" ? date.Date : date;
                case "time":
                    if (value is TimeSpan span) return span;
                    return value is DateTime moment ? moment.TimeOfDay
                        : ((string)value).Length > 16 ? DateTime.Parse((string)value, Invariant).TimeOfDay : TimeSpan.Parse((string)value, Invariant);
                case "uniqueidentifier":
                    return value is Guid guid ? guid : value is byte[] raw ? new Guid(raw) : Guid.Parse((string)value);
                case "varbinary" or "binary":
                    return (byte[])value;
                default:
                    return value switch
                    {
                        byte[] => throw new InvalidCastException(),
                        DateTime date2 => date2.ToString(DateFormat, Invariant),
                        IFormattable formattable => formattable.ToString(null, Invariant),
                        _ => value.ToString()
                    };
            }
        }

        public void WriteTypeInfo(TdsWriter w)
        {
            switch (Name)
            {
                case "tinyint" or "smallint" or "int" or "bigint": w.Byte(0x26); w.Byte(IntSize); break;
                case "bit": w.Byte(0x68); w.Byte(1); break;
                case "float": w.Byte(0x6D); w.Byte(8); break;
                case "real": w.Byte(0x6D); w.Byte(4); break;
                case "decimal": w.Byte(0x6A); w.Byte(17); w.Byte(Precision); w.Byte(Scale); break;
                case "datetime": w.Byte(0x6F); w.Byte(8); break;
                case "date": w.Byte(0x28); break;
                case "time": w.Byte(0x29); w.Byte(7); break;
                case "datetime2": w.Byte(0x2A); w.Byte(7); break;
                case "uniqueidentifier": w.Byte(0x24); w.Byte(16); break;
                // binary gets the same type info as varbinary, and char, nchar and varchar get the
                // same as nvarchar with Length * 2 bytes, whereas SQL Server describes
                // fixed-length and non-Unicode columns with their own TDS types.
                case "varbinary" or "binary": w.Byte(0xA5); w.UInt16(IsPlp ? 0xFFFF : Length); break;
                default: w.Byte(0xE7); w.UInt16(IsPlp ? 0xFFFF : Length * 2); w.Bytes(Collation); break;
            }
        }

        // Writes a value already converted by ToClr (MS-TDS 2.2.5.5).
        public void WriteValue(TdsWriter w, object value)
        {
            bool isNull = value is null or DBNull;
            if (IsText || IsBinary)
            {
                // Every text value, varchar and char included, is written as UTF-16 here, whereas
                // SQL Server sends varchar and char values in the code page of their collation.
                byte[] bytes = isNull ? null : value as byte[] ?? Encoding.Unicode.GetBytes((string)value);
                if (!IsPlp)
                {
                    w.UInt16(isNull ? 0xFFFF : bytes.Length);
                    if (!isNull) w.Bytes(bytes);
                    return;
                }
                w.Int64(isNull ? -1 : bytes.Length);
                if (isNull) return;
                if (bytes.Length > 0)
                {
                    w.Int32(bytes.Length);
                    w.Bytes(bytes);
                }
                w.Int32(0);
                return;
            }
            if (isNull)
            {
                w.Byte(0);
                return;
            }
            switch (Name)
            {
                case "tinyint" or "smallint" or "int" or "bigint": w.Byte(IntSize); Little(w, Convert.ToInt64(value), IntSize); break;
                case "bit": w.Byte(1); w.Byte((bool)value ? 1 : 0); break;
                case "float": w.Byte(8); w.Bytes(BitConverter.GetBytes((double)value)); break;
                case "real": w.Byte(4); w.Bytes(BitConverter.GetBytes((float)value)); break;
                case "decimal":
                    decimal amount = (decimal)value;
                    var digits = BigInteger.Parse(Math.Abs(amount).ToString("F" + Scale, Invariant).Replace(".", ""), Invariant).ToByteArray();
                    w.Byte(17);
                    w.Byte(amount < 0 ? 0 : 1);
                    for (int i = 0; i < 16; i++) w.Byte(i < digits.Length ? digits[i] : 0);
                    break;
                case "datetime":
                    var sqlDate = new SqlDateTime((DateTime)value);
                    w.Byte(8);
                    w.Int32(sqlDate.DayTicks);
                    w.Int32(sqlDate.TimeTicks);
                    break;
                case "date": w.Byte(3); Little(w, ((DateTime)value).Ticks / TimeSpan.TicksPerDay, 3); break;
                case "time": w.Byte(5); Little(w, ((TimeSpan)value).Ticks, 5); break;
                case "datetime2":
                    w.Byte(8);
                    Little(w, ((DateTime)value).TimeOfDay.Ticks, 5);
                    Little(w, ((DateTime)value).Ticks / TimeSpan.TicksPerDay, 3);
                    break;
                case "uniqueidentifier": w.Byte(16); w.Bytes(((Guid)value).ToByteArray()); break;
            }
        }

        private static void Little(TdsWriter w, long value, int bytes)
        {
            for (int i = 0; i < bytes; i++) w.Byte((int)(value >> (8 * i)));
        }

        // Decodes the bytes of a non-null parameter value (MS-TDS 2.2.5.5).
        public static object Decode(SqlType type, byte[] b)
        {
            long little = 0;
            for (int i = Math.Min(b.Length, 8) - 1; i >= 0; i--) little = (little << 8) | b[i];
            long scaled = (long)Math.Pow(10, 7 - type.Scale);
            switch (type.Name)
            {
                case "tinyint": return b[0];
                case "smallint": return (short)little;
                case "int": return (int)little;
                case "bigint": return little;
                case "bit": return b[0] != 0;
                case "real" or "float": return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case "datetime": return new SqlDateTime(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4)).Value;
                case "date": return new DateTime(little * TimeSpan.TicksPerDay);
                case "time": return new TimeSpan(little * scaled);
                case "datetime2":
                    int timeBytes = b.Length - 3;
                    long days = b[timeBytes] | (b[timeBytes + 1] << 8) | (b[timeBytes + 2] << 16);
                    return new DateTime(days * TimeSpan.TicksPerDay + (little & ((1L << (8 * timeBytes)) - 1)) * scaled);
                case "uniqueidentifier": return new Guid(b);
                case "decimal":
                    var bits = new byte[16];
                    Array.Copy(b, 1, bits, 0, Math.Min(b.Length - 1, 16));
                    return new decimal(BitConverter.ToInt32(bits, 0), BitConverter.ToInt32(bits, 4), BitConverter.ToInt32(bits, 8), b[0] == 0, type.Scale);
                default:
                    throw new StandInException(8009, "Unexpected parameter type " + type.Name + ".");
            }
        }
    }
}
