// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): reads the fields of one client message (LOGIN7, SQL batch, RPC, TM request).
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsReader
    {
        private readonly byte[] _data;

        public TdsReader(byte[] data, int position = 0)
        {
            _data = data;
            Position = position;
        }

        public int Position { get; set; }

        public bool AtEnd => Position >= _data.Length;

        public byte Byte() => _data[Position++];

        public byte Peek() => _data[Position];

        public byte[] Bytes(int count)
        {
            var result = new byte[count];
            Array.Copy(_data, Position, result, 0, count);
            Position += count;
            return result;
        }

        public int UInt16() => Byte() | (Byte() << 8);

        public uint UInt32() => (uint)(UInt16() | (UInt16() << 16));

        public long Int64() => UInt32() | ((long)UInt32() << 32);

        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        public string BVarChar() => Unicode(Byte());

        public string UsVarChar() => Unicode(UInt16());

        // Skips ALL_HEADERS (transaction descriptor, notifications): the stand-in keeps one
        // transaction per connection.
        public void AllHeaders() => Position += (int)UInt32();

        // Reads a PLP value (MS-TDS 2.2.5.2.3); null for the PLP NULL marker.
        public byte[] Plp()
        {
            long total = Int64();
            if (total == -1) return null;
            var buffer = new MemoryStream();
            while (true)
            {
                int chunk = (int)UInt32();
                if (chunk == 0) return buffer.ToArray();
                buffer.Write(_data, Position, chunk);
                Position += chunk;
            }
        }

        // Reads TYPE_INFO (MS-TDS 2.2.5.4) of the types SqlClient sends; a table-valued parameter
        // type is returned as SqlType "table", NTEXT (sent for text over 4000 characters) as "ntext".
        public SqlType TypeInfo()
        {
            byte token = Byte();
            switch (token)
            {
                case 0x26:
                    int size = Byte();
                    return SqlType.Of(size == 1 ? "tinyint" : size == 2 ? "smallint" : size == 4 ? "int" : "bigint");
                case 0x68: Byte(); return SqlType.Of("bit");
                case 0x6D: return SqlType.Of(Byte() == 4 ? "real" : "float");
                case 0x6F: Byte(); return SqlType.Of("datetime");
                case 0x24: Byte(); return SqlType.Of("uniqueidentifier");
                case 0x28: return SqlType.Of("date");
                case 0x29: return new SqlType("time", 0, 0, Byte());
                case 0x2A: return new SqlType("datetime2", 0, 0, Byte());
                case 0x6A or 0x6C:
                    Byte();
                    byte precision = Byte();
                    return new SqlType("decimal", 0, precision, Byte());
                case 0xE7 or 0xEF or 0xA7 or 0xAF:
                    int maxLength = UInt16();
                    Bytes(5);
                    bool unicode = token is 0xE7 or 0xEF;
                    string name = token == 0xE7 ? "nvarchar" : token == 0xEF ? "nchar" : token == 0xA7 ? "varchar" : "char";
                    return new SqlType(name, maxLength == 0xFFFF ? -1 : unicode ? maxLength / 2 : maxLength, 0, 0);
                case 0x63:
                    UInt32();
                    Bytes(5);
                    return new SqlType("ntext", -1, 0, 0);
                case 0xA5 or 0xAD:
                    int binaryLength = UInt16();
                    return new SqlType(token == 0xA5 ? "varbinary" : "binary", binaryLength == 0xFFFF ? -1 : binaryLength, 0, 0);
                case 0xF3:
                    BVarChar();
                    BVarChar();
                    return new SqlType("table", 0, 0, 0) { TypeName = BVarChar() };
                default:
                    throw new StandInException(8009, "The stand-in does not support parameter type 0x" + token.ToString("X2") + ".");
            }
        }

        // Reads one value of the given type as a CLR value (DBNull.Value for NULL).
        public object Value(SqlType type)
        {
            switch (type.Name)
            {
                case "table": return ReadTable(type);
                case "ntext":
                    int textLength = (int)UInt32();
                    return textLength == -1 ? DBNull.Value : Encoding.Unicode.GetString(Bytes(textLength));
                case "nvarchar":
                case "nchar":
                case "varchar":
                case "char":
                case "varbinary":
                case "binary":
                    byte[] bytes;
                    if (type.Length == -1)
                    {
                        bytes = Plp();
                    }
                    else
                    {
                        int length = UInt16();
                        bytes = length == 0xFFFF ? null : Bytes(length);
                    }
                    if (bytes == null) return DBNull.Value;
                    if (type.Name.EndsWith("binary")) return bytes;
                    return type.Name.StartsWith("n") ? Encoding.Unicode.GetString(bytes) : SqlType.CodePage.GetString(bytes);
            }
            int size = Byte();
            if (size == 0) return DBNull.Value;
            return SqlType.Decode(type, Bytes(size));
        }

        private TableValue ReadTable(SqlType type)
        {
            var table = new TableValue { TypeName = type.TypeName };
            int count = UInt16();
            if (count != 0xFFFF)
            {
                for (int i = 0; i < count; i++)
                {
                    UInt32();
                    UInt16();
                    table.ColumnTypes.Add(TypeInfo());
                    BVarChar();
                }
            }
            while (true)
            {
                byte token = Byte();
                if (token == 0x00) break;
                int entries = UInt16();
                Position += entries * (token == 0x10 ? 3 : 2);
            }
            while (Byte() == 0x01)
            {
                var row = new object[table.ColumnTypes.Count];
                for (int i = 0; i < row.Length; i++) row[i] = Value(table.ColumnTypes[i]);
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
