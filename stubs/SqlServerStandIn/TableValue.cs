// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): the rows of a table-valued parameter.
namespace SqlServerStandIn
{
    public sealed class TableValue
    {
        public string TypeName { get; set; }

        public List<SqlType> ColumnTypes { get; } = new List<SqlType>();

        public List<object[]> Rows { get; } = new List<object[]>();
    }
}
