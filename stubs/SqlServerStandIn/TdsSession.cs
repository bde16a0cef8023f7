// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one TDS conversation (the whole connection, or one MARS session): assembles the
// client's packets into messages, answers SQL batches, RPCs, transaction requests and attentions.
namespace SqlServerStandIn
{
    public sealed class TdsSession
    {
        private readonly TdsConnection _connection;
        private readonly Action<byte[]> _sendPacket;
        private readonly MemoryStream _message = new MemoryStream();
        private bool _reset;
        private int _packetId;

        public TdsSession(TdsConnection connection, Action<byte[]> sendPacket)
        {
            _connection = connection;
            _sendPacket = sendPacket;
        }

        // Takes one TDS packet (8-byte header and data); handles the message at its last packet.
        public void AddPacket(byte[] packet, int length)
        {
            if (_message.Length == 0) _reset = (packet[1] & 0x08) != 0;
            _message.Write(packet, 8, length - 8);
            if ((packet[1] & 0x01) == 0) return;
            byte[] message = _message.ToArray();
            _message.SetLength(0);
            Handle(packet[0], message);
        }

        private void Handle(int type, byte[] message)
        {
            var w = new TdsWriter();
            if (type == 0x06)
            {
                w.Done(0xFD, TdsWriter.DoneAttention, 0, 0);
                Send(w.ToArray());
                return;
            }
            var db = _connection.Database;
            if (_reset) db.Abandon(_connection);
            bool rpc = type == 0x03;
            try
            {
                db.Run(_connection, () =>
                {
                    var r = new TdsReader(message);
                    r.AllHeaders();
                    var runner = new BatchRunner(db, _connection, w, rpc);
                    if (type == 0x01) runner.RunText(r.Unicode((message.Length - r.Position) / 2), NewScope());
                    else if (rpc) Rpc(r, runner, w);
                    else if (type == 0x0E) TransactionRequest(r, runner);
                    else throw new StandInException(8009, "Unexpected TDS message type 0x" + type.ToString("X2") + ".");
                });
                if (!rpc) w.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                w.Error(e is StandInException s ? s.Number : 50000, e.Message);
                w.Done(rpc ? 0xFE : 0xFD, TdsWriter.DoneError, 0, 0);
            }
            Send(w.ToArray());
        }

        private static Dictionary<string, Variable> NewScope() => new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);

        private void Rpc(TdsReader r, BatchRunner runner, TdsWriter w)
        {
            while (true)
            {
                int nameLength = r.UInt16();
                string name = nameLength == 0xFFFF ? (r.UInt16() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength);
                r.UInt16();
                var args = new List<Variable>();
                while (!r.AtEnd && r.Peek() != 0xFF && r.Peek() != 0x80)
                {
                    string argName = r.BVarChar();
                    bool output = (r.Byte() & 0x01) != 0;
                    var type = r.TypeInfo();
                    args.Add(new Variable(argName, type, r.Value(type), output));
                }
                if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var scope = NewScope();
                    foreach (var arg in args.Skip(2)) scope[arg.Name] = arg;
                    runner.RunText(args[0].Value as string ?? "", scope);
                }
                else
                {
                    var routine = _connection.Database.Routines.Procedure(name)
                        ?? throw new StandInException(2812, "Could not find stored procedure '" + name + "'.");
                    runner.Call(routine, args.Select(a => (a.Name == "" ? null : a.Name, a.Value, a.IsOutput ? a : null)).ToList());
                }
                w.ReturnStatus(0);
                for (int i = 0; i < args.Count; i++)
                {
                    if (args[i].IsOutput) w.ReturnValue(i, args[i]);
                }
                bool more = !r.AtEnd;
                w.Done(0xFE, more ? TdsWriter.DoneMore : 0, 0, 0);
                if (!more) return;
                r.Byte();
            }
        }

        private static void TransactionRequest(TdsReader r, BatchRunner runner)
        {
            int request = r.UInt16();
            if (request == 5)
            {
                runner.Begin();
                return;
            }
            string name = r.AtEnd ? "" : r.Unicode(r.Byte() / 2);
            if (request == 9)
            {
                runner.Save(name);
                return;
            }
            if (request == 7) runner.Commit();
            else if (request == 8) runner.Rollback(name);
            else throw new StandInException(8009, "Unsupported transaction request " + request + ".");
            if (!r.AtEnd && (r.Byte() & 0x01) != 0) runner.Begin();
        }

        // Splits a reply into TDS packets of the negotiated size (type 0x04, status 0x01 on the last).
        public void Send(byte[] tokens)
        {
            int size = _connection.PacketSize - 8;
            int offset = 0;
            do
            {
                int chunk = Math.Min(size, tokens.Length - offset);
                var packet = new byte[chunk + 8];
                bool last = offset + chunk >= tokens.Length;
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[5] = 51;
                packet[6] = (byte)(++_packetId);
                Array.Copy(tokens, offset, packet, 8, chunk);
                _sendPacket(packet);
                offset += chunk;
            }
            while (offset < tokens.Length);
        }
    }
}
