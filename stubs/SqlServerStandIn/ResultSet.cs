// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): what one statement returned: rows with columns, or only a count of changed rows.
namespace SqlServerStandIn
{
    public sealed class ResultSet
    {
        public const int Select = 0xC1, Insert = 0xC3, Delete = 0xC4, Update = 0xC5;

        // Null when the statement returned no rows, only a count.
        public List<ResultColumn> Columns { get; set; }

        public List<object[]> Rows { get; } = new List<object[]>();

        public long Count { get; set; }

        public int Command { get; set; } = Select;
    }
}
