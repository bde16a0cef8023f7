// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): rewrites the T-SQL that EF Core and the project send into SQLite, token by token, and
// works out the SQL Server types of the columns a statement returns.
using System.Globalization;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class Translator
    {
        private static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2}[T ]\d{2}:\d{2}(:\d{2}(\.\d{1,7})?)?$");

        private static readonly string[] NotAlias =
        {
            "WHERE", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "ON", "ORDER", "GROUP", "HAVING", "UNION",
            "SET", "VALUES", "LIMIT", "OUTPUT", "RETURNING", "WITH", "SELECT", "DEFAULT", "EXCEPT", "INTERSECT", "OFFSET"
        };

        private readonly Database _db;

        public Translator(Database db)
        {
            _db = db;
        }

        // Result column types of the functions inlined so far, by column name.
        public Dictionary<string, SqlType> NamedTypes { get; } = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);

        public List<SqlToken> Rewrite(List<SqlToken> input)
        {
            var t = new List<SqlToken>();
            for (int i = 0; i < input.Count; i++)
            {
                var k = input[i];
                if (k.NameIs("dbo") && At(input, i + 1, "."))
                {
                    i++;
                }
                else if (k.NameIs("sys") && At(input, i + 1, ".") && i + 2 < input.Count)
                {
                    t.Add(SqlToken.Keyword(k.Value.ToLowerInvariant() + "_" + input[i + 2].Value.ToLowerInvariant()));
                    i += 2;
                }
                else if (k.Kind == SqlToken.String && DateText.IsMatch(k.Value))
                {
                    var date = DateTime.Parse(k.Value, CultureInfo.InvariantCulture);
                    t.Add(SqlToken.Str(date.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture)));
                }
                else if (k.Is("ISNULL") && At(input, i + 1, "("))
                {
                    t.Add(SqlToken.Keyword("IFNULL"));
                }
                else if (k.IsAny("DATEADD", "DATEDIFF") && At(input, i + 1, "(") && i + 2 < input.Count && input[i + 2].Kind == SqlToken.Word)
                {
                    t.Add(k);
                    t.Add(input[i + 1]);
                    t.Add(SqlToken.Str(input[i + 2].Value));
                    i += 2;
                }
                else if (k.IsName && At(input, i + 1, "(") && _db.Routines.Function(k.Value) is Routine function)
                {
                    int close = SqlLexer.Close(input, i + 1);
                    var args = SqlLexer.Split(input.GetRange(i + 2, close - i - 2), ",");
                    t.AddRange(Inline(function, args));
                    i = close;
                }
                else
                {
                    t.Add(k);
                }
            }
            Top(t);
            Output(t);
            return t;
        }

        private static bool At(List<SqlToken> t, int i, string symbol) => i < t.Count && t[i].IsSymbol(symbol);

        // FN$X(args) becomes (body) with the function's parameters replaced by the arguments.
        private List<SqlToken> Inline(Routine function, List<List<SqlToken>> args)
        {
            var body = Rewrite(function.Tokens.Where(x => !x.IsSymbol(";")).ToList());
            var result = new List<SqlToken> { SqlToken.Sym("(") };
            foreach (var token in body)
            {
                int index = function.Parameters.FindIndex(p => token.Kind == SqlToken.Variable && p.Name.Equals(token.Text, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    result.Add(token);
                    continue;
                }
                bool given = index < args.Count && args[index].Count > 0 && !(args[index].Count == 1 && args[index][0].Is("DEFAULT"));
                result.Add(SqlToken.Sym("("));
                result.AddRange(given ? Rewrite(args[index]) : new List<SqlToken> { LiteralToken(function.Parameters[index].Value) });
                result.Add(SqlToken.Sym(")"));
            }
            result.Add(SqlToken.Sym(")"));
            foreach (var column in function.Columns) NamedTypes[column.Name] = column.Type;
            return result;
        }

        public static SqlToken LiteralToken(object value) => value switch
        {
            string text => SqlToken.Str(text),
            long or int or decimal or double => new SqlToken(SqlToken.Number, Convert.ToString(value, CultureInfo.InvariantCulture)),
            _ => SqlToken.Keyword("NULL")
        };

        // CAST(x AS type) for SQLite, after the types were read for the hints: date and time types
        // keep their text (CAST AS date cuts the time), "(max)" is dropped.
        public static List<SqlToken> SqliteCasts(List<SqlToken> input)
        {
            var t = new List<SqlToken>(input);
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("CAST") || !At(t, i + 1, "(")) continue;
                int close = SqlLexer.Close(t, i + 1);
                int a = SqlLexer.Find(t, i + 2, x => x.Is("AS"), close);
                var type = a < 0 ? null : SqlType.Parse(string.Concat(t.GetRange(a + 1, close - a - 1).Select(x => x.Text)));
                if (type == null) continue;
                if (type.Name == "date")
                {
                    t[i] = SqlToken.Keyword("STANDIN_DATE");
                    t.RemoveRange(a, close - a);
                    continue;
                }
                bool text = type.Name is "datetime" or "smalldatetime" or "datetime2" or "time" or "uniqueidentifier";
                if (!text && type.Length >= 0) continue;
                t.RemoveRange(a + 1, close - a - 1);
                t.Insert(a + 1, SqlToken.Keyword(text ? "TEXT" : type.Name));
            }
            return t;
        }

        // SELECT [DISTINCT] TOP (n) ... becomes SELECT [DISTINCT] ... LIMIT (n) at the end of that SELECT.
        private static void Top(List<SqlToken> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && t[j].IsAny("DISTINCT", "ALL")) j++;
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                int end = At(t, j + 1, "(") ? SqlLexer.Close(t, j + 1) + 1 : j + 2;
                var limit = At(t, j + 1, "(") ? t.GetRange(j + 2, end - j - 3) : t.GetRange(j + 1, 1);
                if (end < t.Count && t[end].Is("PERCENT")) end++;
                if (end + 1 < t.Count && t[end].Is("WITH") && t[end + 1].Is("TIES")) end += 2;
                t.RemoveRange(j, end - j);
                int depth = 0, k = i;
                for (; k < t.Count; k++)
                {
                    if (t[k].IsSymbol("(")) depth++;
                    if (t[k].IsSymbol(")") && depth-- == 0) break;
                }
                t.InsertRange(k, new[] { SqlToken.Keyword("LIMIT"), SqlToken.Sym("(") }.Concat(limit).Append(SqlToken.Sym(")")));
            }
        }

        // INSERT/UPDATE/DELETE ... OUTPUT INSERTED.x ... becomes ... RETURNING x.
        private static void Output(List<SqlToken> t)
        {
            if (t.Count == 0 || !t[0].IsAny("INSERT", "UPDATE", "DELETE")) return;
            int output = SqlLexer.Find(t, 0, x => x.Is("OUTPUT"));
            if (output < 0) return;
            int end = SqlLexer.Find(t, output + 1, x => x.IsAny("VALUES", "SELECT", "DEFAULT", "WHERE", "FROM", "INTO"));
            if (end < 0) end = t.Count;
            var list = t.GetRange(output + 1, end - output - 1);
            t.RemoveRange(output, end - output);
            t.Add(SqlToken.Keyword("RETURNING"));
            t.AddRange(WithoutPseudoTables(list));
        }

        private static List<SqlToken> WithoutPseudoTables(List<SqlToken> list)
        {
            var result = new List<SqlToken>();
            for (int i = 0; i < list.Count; i++)
            {
                if ((list[i].NameIs("INSERTED") || list[i].NameIs("DELETED")) && At(list, i + 1, ".")) i++;
                else result.Add(list[i]);
            }
            return result;
        }

        // EF's MERGE ... USING (VALUES (...), ...) AS i (...) ON 1=0 WHEN NOT MATCHED THEN INSERT ...
        // OUTPUT ...; becomes one INSERT ... RETURNING per row, in row order.
        public List<List<SqlToken>> Merge(List<SqlToken> t)
        {
            int p = t[1].Is("INTO") ? 2 : 1;
            var target = t[p];
            int open = SqlLexer.Find(t, p, x => x.Is("USING")) + 1;
            int close = SqlLexer.Close(t, open);
            if (!t[open + 1].Is("VALUES") || SqlLexer.Find(t, close + 1, x => x.Is("MATCHED")) is int m && m > 0 && !t[m - 1].Is("NOT"))
                throw new StandInException(8009, "The stand-in supports only EF's MERGE ... USING (VALUES ...) ... WHEN NOT MATCHED THEN INSERT.");
            var rows = SqlLexer.Split(t.GetRange(open + 2, close - open - 2), ",")
                .Select(r => SqlLexer.Split(r.GetRange(1, r.Count - 2), ",")).ToList();
            int a = t[close + 1].Is("AS") ? close + 2 : close + 1;
            string alias = t[a].Value;
            var sourceColumns = SqlLexer.Split(t.GetRange(a + 2, SqlLexer.Close(t, a + 1) - a - 2), ",").Select(c => c[0].Value).ToList();
            int insert = SqlLexer.Find(t, a, x => x.Is("INSERT"));
            int columnsEnd = SqlLexer.Close(t, insert + 1);
            var targetColumns = t.GetRange(insert + 1, columnsEnd - insert);
            int valuesOpen = columnsEnd + 2;
            int valuesClose = SqlLexer.Close(t, valuesOpen);
            var values = t.GetRange(valuesOpen, valuesClose - valuesOpen + 1);
            int output = SqlLexer.Find(t, valuesClose + 1, x => x.Is("OUTPUT"));
            var outputs = output < 0 ? new List<List<SqlToken>>() : SqlLexer.Split(t.GetRange(output + 1, t.Count - output - 1), ",");
            var statements = new List<List<SqlToken>>();
            foreach (var row in rows)
            {
                List<SqlToken> Substitute(List<SqlToken> tokens)
                {
                    var result = new List<SqlToken>();
                    for (int i = 0; i < tokens.Count; i++)
                    {
                        int column = i + 2 < tokens.Count && tokens[i].NameIs(alias) && tokens[i + 1].IsSymbol(".")
                            ? sourceColumns.FindIndex(c => c.Equals(tokens[i + 2].Value, StringComparison.OrdinalIgnoreCase)) : -1;
                        if (column < 0)
                        {
                            result.Add(tokens[i]);
                            continue;
                        }
                        result.Add(SqlToken.Sym("("));
                        result.AddRange(row[column]);
                        result.Add(SqlToken.Sym(")"));
                        i += 2;
                    }
                    return result;
                }
                var statement = new List<SqlToken> { SqlToken.Keyword("INSERT"), SqlToken.Keyword("INTO"), target };
                statement.AddRange(targetColumns);
                statement.Add(SqlToken.Keyword("VALUES"));
                statement.AddRange(Substitute(values));
                for (int i = 0; i < outputs.Count; i++)
                {
                    statement.Add(i == 0 ? SqlToken.Keyword("RETURNING") : SqlToken.Sym(","));
                    if (outputs[i][0].NameIs("INSERTED"))
                    {
                        statement.AddRange(WithoutPseudoTables(outputs[i]));
                        continue;
                    }
                    statement.AddRange(Substitute(outputs[i]));
                    statement.Add(SqlToken.Keyword("AS"));
                    statement.Add(SqlToken.Name(outputs[i][^1].Value));
                }
                statements.Add(statement);
            }
            return statements;
        }

        // CREATE TABLE: keeps the declared SQL Server types (SQLite accepts them as type names),
        // turns an IDENTITY column that is the primary key (or of a table without one) into
        // INTEGER PRIMARY KEY AUTOINCREMENT, compares text without regard to case, and records the
        // declared types.
        public List<SqlToken> CreateTable(List<SqlToken> t, out string table, out Dictionary<string, SqlType> columns)
        {
            int n = t[2].Is("IF") ? 5 : 2;
            table = t[n].Value;
            columns = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
            int open = n + 1;
            int close = SqlLexer.Close(t, open);
            var items = SqlLexer.Split(t.GetRange(open + 1, close - open - 1), ",");
            var primary = items.FirstOrDefault(item => item.Count > 2 && (item[0].Is("PRIMARY") || (item[0].Is("CONSTRAINT") && item[2].Is("PRIMARY"))));
            var keyColumns = primary == null ? new List<string>()
                : primary.SkipWhile(x => !x.IsSymbol("(")).Where(x => x.IsName && !x.IsAny("ASC", "DESC")).Select(x => x.Value).ToList();
            var result = t.GetRange(0, open + 1);
            foreach (var item in items.Where(x => x.Count > 0))
            {
                var kept = item.Where(x => !x.IsAny("CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE")).ToList();
                if (kept[0].IsAny("CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE", "CHECK", "INDEX"))
                {
                    bool identityKey = item == primary && keyColumns.Count == 1 && IsIdentity(items, keyColumns[0]);
                    if (identityKey || kept[0].Is("INDEX")) continue;
                }
                else
                {
                    int typeEnd = SqlLexer.Find(kept, 1, x => x.IsAny("NOT", "NULL", "IDENTITY", "CONSTRAINT", "DEFAULT", "PRIMARY",
                        "UNIQUE", "CHECK", "REFERENCES", "COLLATE", "GENERATED", "AS"));
                    if (typeEnd < 0) typeEnd = kept.Count;
                    var typeTokens = kept.GetRange(1, typeEnd - 1);
                    var type = SqlType.Parse(string.Concat(typeTokens.Select(x => x.Text))) ?? new SqlType("nvarchar", -1, 0, 0);
                    columns[kept[0].Value] = type;
                    var rest = new List<SqlToken>();
                    for (int i = typeEnd; i < kept.Count; i++)
                    {
                        if (kept[i].Is("IDENTITY") && At(kept, i + 1, "(")) i = SqlLexer.Close(kept, i + 1);
                        else if (kept[i].Is("COLLATE")) i++;
                        else if (!kept[i].Is("IDENTITY")) rest.Add(kept[i]);
                    }
                    bool identity = kept.Any(x => x.Is("IDENTITY"));
                    bool inlineKey = rest.Any(x => x.Is("PRIMARY"));
                    kept = new List<SqlToken> { kept[0] };
                    if (identity && (inlineKey || keyColumns.Count == 0 || (keyColumns.Count == 1 && keyColumns[0].Equals(kept[0].Value, StringComparison.OrdinalIgnoreCase))))
                    {
                        kept.AddRange(SqlLexer.Tokenize("INTEGER PRIMARY KEY AUTOINCREMENT"));
                        rest = rest.Where(x => !x.IsAny("PRIMARY", "KEY", "ASC", "DESC")).ToList();
                    }
                    else
                    {
                        int max = typeTokens.FindIndex(x => x.Is("max"));
                        kept.AddRange(max > 0 ? typeTokens.Take(max - 1) : typeTokens);
                        if (type.IsText) kept.AddRange(SqlLexer.Tokenize("COLLATE NOCASE"));
                    }
                    kept.AddRange(rest);
                }
                if (result.Count > open + 1) result.Add(SqlToken.Sym(","));
                result.AddRange(kept);
            }
            result.AddRange(t.GetRange(close, t.Count - close));
            return result;
        }

        private static bool IsIdentity(List<List<SqlToken>> items, string column) =>
            items.Any(item => item[0].NameIs(column) && item.Any(x => x.Is("IDENTITY")));

        // The SQL Server types of the columns of a SELECT list or RETURNING list, by position
        // (null where unknown).
        public List<SqlType> Hints(List<SqlToken> t, Func<string, SqlType> variableType)
        {
            var hints = new List<SqlType>();
            var aliases = Aliases(t);
            int start, end;
            int returning = SqlLexer.Find(t, 0, x => x.Is("RETURNING"));
            if (returning >= 0)
            {
                start = returning + 1;
                end = t.Count;
            }
            else if (t.Count > 0 && t[0].Is("SELECT"))
            {
                start = t.Count > 1 && t[1].IsAny("DISTINCT", "ALL") ? 2 : 1;
                end = SqlLexer.Find(t, start, x => x.IsAny("FROM", "WHERE", "GROUP", "ORDER", "UNION", "EXCEPT", "INTERSECT", "LIMIT"));
                if (end < 0) end = t.Count;
            }
            else
            {
                return hints;
            }
            foreach (var item in SqlLexer.Split(t.GetRange(start, end - start), ","))
            {
                if (item.Count == 0 || item[^1].IsSymbol("*")) break;
                var expression = item.Count > 2 && item[^2].Is("AS") ? item.GetRange(0, item.Count - 2) : item;
                hints.Add(ExpressionType(expression, aliases, variableType));
            }
            return hints;
        }

        private SqlType ExpressionType(List<SqlToken> e, Dictionary<string, string> aliases, Func<string, SqlType> variableType)
        {
            if (e.Count > 0 && e[0].Is("CASE"))
            {
                int then = SqlLexer.Find(e, 1, x => x.Is("THEN"));
                if (then > 0) e = e.GetRange(then + 1, e.Count - then - 1);
            }
            for (int i = 0; i < e.Count; i++)
            {
                var k = e[i];
                if (k.Is("CAST") && At(e, i + 1, "("))
                {
                    int close = SqlLexer.Close(e, i + 1);
                    int a = SqlLexer.Find(e, i + 2, x => x.Is("AS"), close);
                    if (a > 0) return SqlType.Parse(string.Concat(e.GetRange(a + 1, close - a - 1).Select(x => x.Text)));
                }
                if (k.Kind == SqlToken.Word && At(e, i + 1, "(") && FunctionType(k.Value) is string function) return SqlType.Of(function);
                if (k.IsName && At(e, i + 1, ".") && i + 2 < e.Count && e[i + 2].IsName)
                {
                    if (aliases.TryGetValue(k.Value, out var table) && _db.ColumnType(table, e[i + 2].Value) is SqlType column) return column;
                    i += 2;
                    continue;
                }
                if (k.IsName && !At(e, i + 1, "("))
                {
                    foreach (var table in aliases.Values.Distinct())
                        if (_db.ColumnType(table, k.Value) is SqlType column) return column;
                }
                if (k.Kind == SqlToken.Variable && variableType(k.Text) is SqlType variable) return variable;
                if (k.Kind == SqlToken.String) return new SqlType("nvarchar", 4000, 0, 0);
                if (k.Kind == SqlToken.Number)
                {
                    int dot = k.Text.IndexOf('.');
                    return dot < 0 ? SqlType.Of("int") : new SqlType("decimal", 0, 38, (byte)(k.Text.Length - dot - 1));
                }
            }
            return null;
        }

        private static string FunctionType(string name) => name.ToUpperInvariant() switch
        {
            "COUNT" or "DATEDIFF" or "LEN" => "int",
            "GETDATE" or "DATEADD" => "datetime",
            "SYSDATETIME" => "datetime2",
            _ => null
        };

        // Table names and aliases after FROM, JOIN, INTO and UPDATE.
        private static Dictionary<string, string> Aliases(List<SqlToken> t)
        {
            var aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (!t[i].IsAny("FROM", "JOIN", "INTO", "UPDATE") || !t[i + 1].IsName) continue;
                string table = t[i + 1].Value;
                aliases[table] = table;
                int j = i + 2 < t.Count && t[i + 2].Is("AS") ? i + 3 : i + 2;
                if (j < t.Count && (t[j].Kind == SqlToken.Quoted || (t[j].Kind == SqlToken.Word && !t[j].IsAny(NotAlias))))
                    aliases[t[j].Value] = table;
            }
            return aliases;
        }
    }
}
