// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): a parameter or variable of a batch or procedure: name with '@', type and value.
namespace SqlServerStandIn
{
    public sealed class Variable
    {
        public Variable(string name, SqlType type, object value, bool isOutput = false)
        {
            Name = name;
            Type = type;
            Value = value;
            IsOutput = isOutput;
        }

        public string Name { get; }

        public SqlType Type { get; set; }

        // A CLR value from the client, a value read from SQLite, a TableValue or DBNull.Value.
        public object Value { get; set; }

        public bool IsOutput { get; }
    }
}
