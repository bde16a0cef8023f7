// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one entry of Database.sql: a table script, a table type, a procedure or a function.
namespace SqlServerStandIn
{
    public sealed class Routine
    {
        public Routine(string kind, string name)
        {
            Kind = kind;
            Name = name;
        }

        // TABLE, TYPE, PROCEDURE or FUNCTION.
        public string Kind { get; }

        public string Name { get; }

        // Declared parameters; Value holds the default (DBNull.Value when none).
        public List<Variable> Parameters { get; } = new List<Variable>();

        // RESULT columns of a procedure or function, COLUMNS of a table type.
        public List<ResultColumn> Columns { get; } = new List<ResultColumn>();

        public string Body { get; set; }

        private List<SqlToken> _tokens;

        public List<SqlToken> Tokens => _tokens ??= SqlLexer.Tokenize(Body);

        public SqlType ResultType(string column) =>
            Columns.FirstOrDefault(c => c.Name.Equals(column, StringComparison.OrdinalIgnoreCase))?.Type;
    }
}
