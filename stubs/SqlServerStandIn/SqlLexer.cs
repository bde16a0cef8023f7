// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): splits T-SQL or SQLite text into tokens and statements, and writes tokens back as text.
using System.Text;

namespace SqlServerStandIn
{
    public static class SqlLexer
    {
        public static List<SqlToken> Tokenize(string sql)
        {
            var tokens = new List<SqlToken>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                char next = i + 1 < sql.Length ? sql[i + 1] : '\0';
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '-' && next == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                }
                else if (c == '/' && next == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && next == '\''))
                {
                    if (c != '\'') i++;
                    var value = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'')
                            {
                                value.Append('\'');
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        value.Append(sql[i++]);
                    }
                    tokens.Add(SqlToken.Str(value.ToString()));
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    // Double quotes always delimit a name here, whereas SQL Server reads "..." as
                    // a string literal when QUOTED_IDENTIFIER is OFF.
                    char close = c == '[' ? ']' : c;
                    var value = new StringBuilder();
                    i++;
                    while (i < sql.Length && (sql[i] != close || (i + 1 < sql.Length && sql[i + 1] == close)))
                    {
                        if (sql[i] == close) i++;
                        value.Append(sql[i++]);
                    }
                    i++;
                    tokens.Add(SqlToken.Name(value.ToString()));
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    int start = i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] is '_' or '$' or '#' or '@')) i++;
                    string text = sql.Substring(start, i - start);
                    tokens.Add(new SqlToken(c == '@' ? SqlToken.Variable : SqlToken.Word, text));
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next)))
                {
                    int start = i;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.'
                        || ((sql[i] == '+' || sql[i] == '-') && (sql[i - 1] == 'e' || sql[i - 1] == 'E') && !sql.Substring(start, i - start).StartsWith("0x", StringComparison.OrdinalIgnoreCase)))) i++;
                    tokens.Add(new SqlToken(SqlToken.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    string pair = sql.Substring(i, Math.Min(2, sql.Length - i));
                    bool twoChars = pair is "<=" or ">=" or "<>" or "!=" or "||" or "!<" or "!>" or "==" or "<<" or ">>";
                    tokens.Add(SqlToken.Sym(twoChars ? pair : c.ToString()));
                    i += twoChars ? 2 : 1;
                }
            }
            return tokens;
        }

        // Splits at ';' outside parentheses.
        public static List<List<SqlToken>> Statements(List<SqlToken> tokens) => Split(tokens, ";");

        public static List<List<SqlToken>> Split(List<SqlToken> tokens, string separator)
        {
            var parts = new List<List<SqlToken>> { new List<SqlToken>() };
            int depth = 0;
            foreach (var token in tokens)
            {
                if (token.IsSymbol("(")) depth++;
                if (token.IsSymbol(")")) depth--;
                if (depth == 0 && token.IsSymbol(separator)) parts.Add(new List<SqlToken>());
                else parts[^1].Add(token);
            }
            return parts;
        }

        // Index of the parenthesis that closes the one at index open.
        public static int Close(List<SqlToken> tokens, int open)
        {
            int depth = 0;
            for (int i = open; i < tokens.Count; i++)
            {
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")") && --depth == 0) return i;
            }
            return tokens.Count - 1;
        }

        // Index of the first token at depth 0 (relative to start) that satisfies test, or -1.
        public static int Find(List<SqlToken> tokens, int start, Func<SqlToken, bool> test, int end = -1)
        {
            int depth = 0;
            for (int i = start; i < (end < 0 ? tokens.Count : end); i++)
            {
                if (depth == 0 && test(tokens[i])) return i;
                if (tokens[i].IsSymbol("(")) depth++;
                if (tokens[i].IsSymbol(")") && --depth < 0) return -1;
            }
            return -1;
        }

        public static string Text(IEnumerable<SqlToken> tokens) => string.Join(" ", tokens.Select(t => t.Text));
    }
}
