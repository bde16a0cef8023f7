// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): a TDS server on 127.0.0.1 that Microsoft.Data.SqlClient and EF Core use unchanged; each
// database name gets its own in-memory SQLite database, alive while the server runs.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn
{
    public sealed class StandInServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly RoutineCatalog _routines;
        private readonly Dictionary<string, Database> _databases = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
        private readonly List<TdsConnection> _connections = new List<TdsConnection>();
        private bool _stopped;

        // port 0 picks a free loopback port.
        public StandInServer(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new TcpListener(IPAddress.Loopback, port);
            _routines = RoutineCatalog.Load(Path.Combine(AppContext.BaseDirectory, "Database.sql"));
        }

        public int Port { get; }

        // Binds 127.0.0.1 only and accepts clients on background tasks.
        public void Start()
        {
            _listener.Start();
            Task.Factory.StartNew(Accept, TaskCreationOptions.LongRunning);
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException or ObjectDisposedException or InvalidOperationException)
                {
                    return;
                }
                var connection = new TdsConnection(this, client);
                lock (_connections)
                {
                    if (_stopped)
                    {
                        connection.Close();
                        return;
                    }
                    _connections.Add(connection);
                }
                Task.Factory.StartNew(() =>
                {
                    connection.Run();
                    lock (_connections) _connections.Remove(connection);
                }, TaskCreationOptions.LongRunning);
            }
        }

        public Database GetDatabase(string name)
        {
            lock (_databases)
            {
                if (!_databases.TryGetValue(name, out var database))
                {
                    database = new Database(name, _routines);
                    _databases[name] = database;
                }
                return database;
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            lock (_connections)
            {
                _stopped = true;
                foreach (var connection in _connections) connection.Close();
            }
            lock (_databases)
            {
                foreach (var database in _databases.Values) database.Dispose();
                _databases.Clear();
            }
        }
    }
}
