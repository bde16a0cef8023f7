// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): builds the token stream of one TDS reply (MS-TDS 2.2.7) in memory.
using System.Text;

namespace SqlServerStandIn
{
    public sealed class TdsWriter
    {
        public const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

        private readonly MemoryStream _buffer = new MemoryStream();

        public int Length => (int)_buffer.Length;

        public byte[] ToArray() => _buffer.ToArray();

        public void Byte(int value) => _buffer.WriteByte((byte)value);

        public void Bytes(byte[] value) => _buffer.Write(value, 0, value.Length);

        public void UInt16(int value)
        {
            Byte(value);
            Byte(value >> 8);
        }

        public void Int32(long value)
        {
            for (int i = 0; i < 4; i++) Byte((int)(value >> (8 * i)));
        }

        public void Int64(long value)
        {
            for (int i = 0; i < 8; i++) Byte((int)(value >> (8 * i)));
        }

        public void Unicode(string value) => Bytes(Encoding.Unicode.GetBytes(value ?? ""));

        public void BVarChar(string value)
        {
            Byte((value ?? "").Length);
            Unicode(value);
        }

        public void UsVarChar(string value)
        {
            UInt16((value ?? "").Length);
            Unicode(value);
        }

        // Token with a two-byte length written after its body is complete.
        public void Token(int token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            Byte(token);
            UInt16(inner.Length);
            Bytes(inner.ToArray());
        }

        public void EnvChange(int type, string newValue, string oldValue) => Token(0xE3, w =>
        {
            w.Byte(type);
            w.BVarChar(newValue);
            w.BVarChar(oldValue);
        });

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue) => Token(0xE3, w =>
        {
            w.Byte(type);
            w.Byte(newValue.Length);
            w.Bytes(newValue);
            w.Byte(oldValue.Length);
            w.Bytes(oldValue);
        });

        public void LoginAck() => Token(0xAD, w =>
        {
            w.Byte(1);
            w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.BVarChar("Microsoft SQL Server");
            w.Bytes(new byte[] { 16, 0, 0x10, 0xA1 });
        });

        public void Error(int number, string message) => Token(0xAA, w =>
        {
            w.Int32(number);
            w.Byte(1);
            w.Byte(16);
            w.UsVarChar(message);
            w.BVarChar("STANDIN");
            w.BVarChar("");
            w.Int32(1);
        });

        public void Done(int token, int status, int command, long count)
        {
            Byte(token);
            UInt16(status);
            UInt16(command);
            Int64(count);
        }

        public void ReturnStatus(int value)
        {
            Byte(0x79);
            Int32(value);
        }

        public void ReturnValue(int ordinal, Variable variable)
        {
            Byte(0xAC);
            UInt16(ordinal);
            BVarChar(variable.Name);
            Byte(1);
            Int32(0);
            UInt16(0);
            variable.Type.WriteTypeInfo(this);
            variable.Type.WriteValue(this, variable.Type.ToClr(variable.Value));
        }

        public void ResultSet(ResultSet result)
        {
            Byte(0x81);
            UInt16(result.Columns.Count);
            foreach (var column in result.Columns)
            {
                Int32(0);
                UInt16(1);
                column.Type.WriteTypeInfo(this);
                BVarChar(column.Name);
            }
            foreach (var row in result.Rows)
            {
                Byte(0xD1);
                for (int i = 0; i < row.Length; i++) result.Columns[i].Type.WriteValue(this, row[i]);
            }
        }
    }
}
