// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one column of a result set as the client sees it.
namespace SqlServerStandIn
{
    public sealed class ResultColumn
    {
        public ResultColumn(string name, SqlType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; }

        public SqlType Type { get; }
    }
}
