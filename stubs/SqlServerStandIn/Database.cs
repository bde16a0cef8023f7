// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one database, kept in an in-memory SQLite connection that stays open while the server
// runs. Requests run one at a time; while a connection has a transaction open, the requests of
// other connections wait for it to end.
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class Database : IDisposable
    {
        private static readonly TimeSpan LockTimeout = TimeSpan.FromSeconds(30);

        private readonly object _sync = new object();

        public Database(string name, RoutineCatalog routines)
        {
            Name = name;
            Routines = routines;
            Connection = new SqliteConnection("Data Source=:memory:");
            Connection.Open();
            SqliteFunctions.Register(Connection);
            Execute("PRAGMA foreign_keys = ON");
            var runner = new BatchRunner(this, null, null, false);
            foreach (var table in routines.Tables)
            {
                runner.RunText(table.Body, new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase));
                OwnTables.Add(table.Name);
            }
            string own = string.Join(",", OwnTables.Select(t => "'" + t.Replace("'", "''") + "'").DefaultIfEmpty("''"));
            string userTables = "FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name NOT IN (" + own + ")";
            Execute("CREATE TEMP VIEW sys_objects AS SELECT rowid AS object_id, name, 'U' AS type, 1 AS schema_id, 0 AS is_ms_shipped " + userTables);
            Execute("CREATE TEMP VIEW sys_extended_properties AS SELECT 0 AS major_id, 0 AS minor_id, 0 AS class, '' AS name WHERE 0");
        }

        public string Name { get; }

        public RoutineCatalog Routines { get; }

        public SqliteConnection Connection { get; }

        // Declared SQL Server column types of each table, by table and column name.
        public Dictionary<string, Dictionary<string, SqlType>> Tables { get; } =
            new Dictionary<string, Dictionary<string, SqlType>>(StringComparer.OrdinalIgnoreCase);

        // The stand-in's own tables from Database.sql, not counted as user tables.
        public HashSet<string> OwnTables { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        // The connection whose transaction is open, or null.
        public TdsConnection Owner { get; set; }

        public SqlType ColumnType(string table, string column)
        {
            if (table == null || !Tables.TryGetValue(table, out var columns)) return null;
            return columns.TryGetValue(column, out var type) ? type : null;
        }

        public void Execute(string sql)
        {
            using var command = Connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        // Runs work alone, after any transaction of another connection has ended.
        public void Run(TdsConnection connection, Action work)
        {
            lock (_sync)
            {
                var deadline = DateTime.UtcNow + LockTimeout;
                while (Owner != null && Owner != connection)
                {
                    var left = deadline - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(_sync, left))
                    {
                        if (Owner != null && Owner != connection)
                            throw new StandInException(1222, "Lock request time out period exceeded: another connection keeps a transaction open.");
                    }
                }
                try
                {
                    work();
                }
                finally
                {
                    Monitor.PulseAll(_sync);
                }
            }
        }

        // Rolls back the transaction of a connection that closed or was reset.
        public void Abandon(TdsConnection connection)
        {
            lock (_sync)
            {
                if (Owner != connection) return;
                try
                {
                    Execute("ROLLBACK");
                }
                catch (SqliteException)
                {
                }
                Owner = null;
                connection.Transaction = 0;
                Monitor.PulseAll(_sync);
            }
        }

        public void Dispose() => Connection.Dispose();
    }
}
