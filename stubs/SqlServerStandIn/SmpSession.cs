// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one MARS session (MS-SMP): a TDS conversation whose packets travel in SMP DATA frames,
// sent only while the client's window allows and acknowledged with the stand-in's own window.
namespace SqlServerStandIn
{
    public sealed class SmpSession
    {
        public const byte Syn = 0x01, Ack = 0x02, Fin = 0x04, Data = 0x08;

        private const uint Window = 4;

        private readonly TdsConnection _connection;
        private readonly Queue<byte[]> _pending = new Queue<byte[]>();
        private uint _sequence;
        private uint _advertised = Window;

        public SmpSession(TdsConnection connection, int id)
        {
            _connection = connection;
            Id = id;
            Tds = new TdsSession(connection, packet =>
            {
                _pending.Enqueue(packet);
                Flush();
            });
        }

        public int Id { get; }

        public TdsSession Tds { get; }

        // Highest sequence number (exclusive) the client lets the stand-in send.
        public uint ClientWindow { get; set; } = Window;

        // DATA frames received from the client.
        public uint Received { get; set; }

        public void Flush()
        {
            while (_pending.Count > 0 && _sequence < ClientWindow)
            {
                var packet = _pending.Dequeue();
                _connection.Write(Frame(Data, packet, _sequence++));
            }
        }

        // Sends an ACK when no frame has told the client its new window yet.
        public void AckIfNeeded()
        {
            if (_advertised != Received + Window) Control(Ack);
        }

        public void Control(byte flags) => _connection.Write(Frame(flags, Array.Empty<byte>(), _sequence));

        private byte[] Frame(byte flags, byte[] payload, uint sequence)
        {
            var frame = new byte[16 + payload.Length];
            _advertised = Received + Window;
            frame[0] = 0x53;
            frame[1] = flags;
            BitConverter.GetBytes((ushort)Id).CopyTo(frame, 2);
            BitConverter.GetBytes((uint)frame.Length).CopyTo(frame, 4);
            BitConverter.GetBytes(sequence).CopyTo(frame, 8);
            BitConverter.GetBytes(_advertised).CopyTo(frame, 12);
            payload.CopyTo(frame, 16);
            return frame;
        }
    }
}
