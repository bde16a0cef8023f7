// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): one token of T-SQL or SQLite text.
namespace SqlServerStandIn
{
    public sealed class SqlToken
    {
        public const int Word = 0, Quoted = 1, String = 2, Number = 3, Variable = 4, Symbol = 5;

        public SqlToken(int kind, string text, string value = null)
        {
            Kind = kind;
            Text = text;
            Value = value ?? text;
        }

        public int Kind { get; }

        // The token as written back into SQLite text.
        public string Text { get; }

        // The name of an identifier without quotes, or the content of a string.
        public string Value { get; }

        public bool IsName => Kind == Word || Kind == Quoted;

        public bool Is(string keyword) => Kind == Word && string.Equals(Value, keyword, StringComparison.OrdinalIgnoreCase);

        public bool IsAny(params string[] keywords) => Kind == Word && keywords.Any(Is);

        public bool IsSymbol(string symbol) => Kind == Symbol && Text == symbol;

        public bool NameIs(string name) => IsName && string.Equals(Value, name, StringComparison.OrdinalIgnoreCase);

        public override string ToString() => Text;

        public static SqlToken Name(string name) => new SqlToken(Quoted, "[" + name + "]", name);

        public static SqlToken Str(string value) => new SqlToken(String, "'" + value.Replace("'", "''") + "'", value);

        public static SqlToken Sym(string symbol) => new SqlToken(Symbol, symbol);

        public static SqlToken Keyword(string word) => new SqlToken(Word, word);
    }
}
