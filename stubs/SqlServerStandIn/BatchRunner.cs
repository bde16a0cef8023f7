// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): runs a T-SQL batch, an sp_executesql call or a procedure of Database.sql statement by
// statement on the database's SQLite connection and writes the results as TDS tokens.
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    public sealed class BatchRunner
    {
        private static readonly string[] StatementStarts =
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "EXEC", "EXECUTE", "SET", "BEGIN", "CREATE", "DROP", "ALTER", "RETURN",
            "PRINT", "DECLARE", "MERGE", "IF", "WITH", "COMMIT", "ROLLBACK", "SAVE", "THROW", "RAISERROR"
        };

        private static long _lastTransaction;

        private readonly Database _db;
        private readonly TdsConnection _connection;
        private readonly TdsWriter _out;
        private readonly bool _rpc;
        private readonly Translator _translator;

        // connection and output are null while the stand-in runs Database.sql itself.
        public BatchRunner(Database db, TdsConnection connection, TdsWriter output, bool rpc)
        {
            _db = db;
            _connection = connection;
            _out = output;
            _rpc = rpc;
            _translator = new Translator(db);
        }

        public void RunText(string sql, Dictionary<string, Variable> variables) =>
            RunStatements(SqlLexer.Tokenize(sql), variables, null, _rpc);

        private void RunStatements(List<SqlToken> tokens, Dictionary<string, Variable> variables, Routine procedure, bool inProc)
        {
            foreach (var statement in SqlLexer.Statements(tokens))
            {
                // Every statement of the list runs in turn, so a RETURN (a no-op branch of
                // RunStatement) does not stop the statements after it, unlike SQL Server, where
                // RETURN leaves the batch or procedure at once.
                if (statement.Count > 0) RunStatement(statement, variables, procedure, inProc);
            }
        }

        private void RunStatement(List<SqlToken> s, Dictionary<string, Variable> variables, Routine procedure, bool inProc)
        {
            var first = s[0];
            bool assignment = s.Count > 2 && s[1].Kind == SqlToken.Variable && s[2].IsSymbol("=");
            if (first.Is("SET"))
            {
                // A SET without a variable assignment, such as SET NOCOUNT ON, is dropped here,
                // unlike SQL Server, which applies the session option.
                if (assignment) AssignSelect(new[] { SqlToken.Keyword("SELECT") }.Concat(s.Skip(1)).ToList(), variables);
            }
            else if (first.Is("SELECT") && assignment)
            {
                AssignSelect(s, variables);
            }
            else if (first.Is("DECLARE"))
            {
                Declare(s, variables);
            }
            else if (first.Is("BEGIN") && s.Count > 1 && s[1].IsAny("TRAN", "TRANSACTION"))
            {
                // Begin returns without doing anything while the connection already has a
                // transaction, so a nested BEGIN TRAN is not counted; in SQL Server it raises
                // @@TRANCOUNT, and only the outermost COMMIT commits, whereas here the first
                // COMMIT commits everything.
                Begin();
            }
            else if (first.Is("COMMIT"))
            {
                Commit();
            }
            else if (first.Is("ROLLBACK"))
            {
                Rollback(s.Count > 2 ? s[2].Value : null);
            }
            else if (first.Is("SAVE"))
            {
                Save(s[^1].Value);
            }
            else if (first.Is("IF"))
            {
                If(s, variables, procedure, inProc);
            }
            else if (first.IsAny("EXEC", "EXECUTE"))
            {
                Exec(s.GetRange(1, s.Count - 1), variables);
            }
            else if (first.IsAny("PRINT", "USE", "RETURN") || (first.Is("CREATE") && s[1].IsAny("SCHEMA", "TYPE"))
                || (first.Is("ALTER") && s.Any(x => x.IsAny("CONSTRAINT", "FOREIGN"))))
            {
                // Nothing to do in the stand-in.
            }
            else if (first.Is("CREATE") && s[1].Is("TABLE"))
            {
                var tokens = _translator.CreateTable(_translator.Rewrite(s), out string table, out var columns);
                Query(tokens, variables, procedure, inProc);
                if (!table.StartsWith("#")) _db.Tables[table] = columns;
            }
            else if (first.Is("CREATE"))
            {
                var tokens = _translator.Rewrite(s.Where(x => !x.IsAny("CLUSTERED", "NONCLUSTERED")).ToList());
                int options = SqlLexer.Find(tokens, 2, x => x.IsAny("INCLUDE", "WITH"));
                if (options > 0 && s.Any(x => x.Is("INDEX"))) tokens = tokens.Take(options).ToList();
                Query(tokens, variables, procedure, inProc);
            }
            else if (first.Is("MERGE"))
            {
                ResultSet merged = null;
                foreach (var insert in _translator.Merge(_translator.Rewrite(s)))
                {
                    var part = Execute(insert, variables, procedure);
                    if (merged == null) merged = part;
                    else merged.Rows.AddRange(part.Rows);
                    merged.Count = merged.Rows.Count;
                }
                Emit(merged, inProc);
            }
            else if (RoutineName(s, 0, out _) is Routine)
            {
                Exec(s, variables);
            }
            else
            {
                if (first.Is("DROP") && s.Count > 2 && s[1].Is("TABLE")) _db.Tables.Remove(s[^1].Value);
                Query(_translator.Rewrite(s), variables, procedure, inProc);
            }
        }

        // The procedure named at s[start] ("[dbo].[X]" or "X"); index is where its arguments begin.
        private Routine RoutineName(List<SqlToken> s, int start, out int index)
        {
            index = start + 1;
            if (s.Count > start + 2 && s[start].NameIs("dbo") && s[start + 1].IsSymbol("."))
            {
                start += 2;
                index = start + 1;
            }
            return s[start].IsName ? _db.Routines.Procedure(s[start].Value) : null;
        }

        private void Query(List<SqlToken> tokens, Dictionary<string, Variable> variables, Routine procedure, bool inProc) =>
            Emit(Execute(tokens, variables, procedure), inProc);

        private void Emit(ResultSet result, bool inProc)
        {
            if (_out == null || result == null) return;
            int token = inProc ? 0xFF : 0xFD;
            if (result.Columns != null) _out.ResultSet(result);
            if (result.Columns != null || result.Command != ResultSet.Select)
                _out.Done(token, TdsWriter.DoneMore | TdsWriter.DoneCount, result.Command, result.Count);
        }

        // Runs one SQLite statement and reads all its rows, typed for the client.
        private ResultSet Execute(List<SqlToken> tokens, Dictionary<string, Variable> variables, Routine procedure)
        {
            var hints = _translator.Hints(tokens, name => variables.TryGetValue(name, out var v) ? v.Type : null);
            tokens = Translator.SqliteCasts(tokens);
            using var command = _db.Connection.CreateCommand();
            var text = new List<string>();
            foreach (var token in tokens)
            {
                if (token.Kind != SqlToken.Variable || token.Text.StartsWith("@@"))
                {
                    text.Add(token.Text);
                    continue;
                }
                if (!variables.TryGetValue(token.Text, out var variable))
                    throw new StandInException(137, "Must declare the scalar variable \"" + token.Text + "\".");
                if (variable.Value is TableValue)
                    throw new StandInException(8009, "The table-valued parameter " + variable.Name + " is the temp table " + variable.Name.Substring(1) + ".");
                text.Add(variable.Name);
                if (!command.Parameters.Contains(variable.Name)) command.Parameters.AddWithValue(variable.Name, SqlType.ToSqlite(variable.Value));
            }
            command.CommandText = string.Join(" ", text);
            var result = new ResultSet();
            string verb = tokens[0].Value.ToUpperInvariant();
            result.Command = verb == "INSERT" ? ResultSet.Insert : verb == "UPDATE" ? ResultSet.Update : verb == "DELETE" ? ResultSet.Delete : ResultSet.Select;
            using var reader = command.ExecuteReader();
            if (reader.FieldCount == 0)
            {
                result.Count = Math.Max(reader.RecordsAffected, 0);
                return result;
            }
            var types = new SqlType[reader.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                string name = reader.GetName(i);
                var statement = reader.Handle;
                string schema = raw.sqlite3_column_database_name(statement, i).utf8_to_string();
                types[i] = procedure?.ResultType(name)
                    ?? (_translator.NamedTypes.TryGetValue(name, out var named) ? named : null)
                    ?? (schema == "main" ? _db.ColumnType(raw.sqlite3_column_table_name(statement, i).utf8_to_string(), raw.sqlite3_column_origin_name(statement, i).utf8_to_string()) : null)
                    ?? SqlType.Parse(raw.sqlite3_column_decltype(statement, i).utf8_to_string())
                    ?? (i < hints.Count ? hints[i] : null);
            }
            var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                result.Rows.Add(row);
            }
            result.Count = result.Rows.Count;
            result.Columns = new List<ResultColumn>();
            for (int i = 0; i < types.Length; i++)
            {
                var values = result.Rows.Select(r => r[i]).ToList();
                var type = types[i];
                try
                {
                    if (type != null) for (int r = 0; r < values.Count; r++) result.Rows[r][i] = type.ToClr(values[r]);
                }
                catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException or ArgumentException)
                {
                    type = null;
                }
                if (type == null)
                {
                    type = SqlType.FromValues(values);
                    for (int r = 0; r < values.Count; r++) result.Rows[r][i] = type.ToClr(values[r]);
                }
                result.Columns.Add(new ResultColumn(names[i], type));
            }
            return result;
        }

        // SELECT @a = x, @b = y [FROM ...]: the variables take the values of the last row.
        private void AssignSelect(List<SqlToken> s, Dictionary<string, Variable> variables)
        {
            int end = SqlLexer.Find(s, 1, x => x.IsAny("FROM", "WHERE", "GROUP", "ORDER", "UNION", "LIMIT"));
            if (end < 0) end = s.Count;
            var targets = new List<string>();
            var select = new List<SqlToken> { SqlToken.Keyword("SELECT") };
            foreach (var item in SqlLexer.Split(s.GetRange(1, end - 1), ","))
            {
                if (select.Count > 1) select.Add(SqlToken.Sym(","));
                targets.Add(item[0].Text);
                select.AddRange(item.Skip(2));
            }
            select.AddRange(s.Skip(end));
            var result = Execute(_translator.Rewrite(select), variables, null);
            if (result.Rows.Count == 0) return;
            for (int i = 0; i < targets.Count; i++)
            {
                if (!variables.TryGetValue(targets[i], out var variable))
                    throw new StandInException(137, "Must declare the scalar variable \"" + targets[i] + "\".");
                variable.Value = result.Rows[^1][i];
            }
        }

        // DECLARE @a int [= expression], @b nvarchar(20) ...
        private void Declare(List<SqlToken> s, Dictionary<string, Variable> variables)
        {
            foreach (var item in SqlLexer.Split(s.GetRange(1, s.Count - 1), ","))
            {
                int equals = item.FindIndex(x => x.IsSymbol("="));
                var typeTokens = item.Skip(item[1].Is("AS") ? 2 : 1).Take((equals < 0 ? item.Count : equals) - (item[1].Is("AS") ? 2 : 1));
                var type = SqlType.Parse(string.Concat(typeTokens.Select(x => x.Text)))
                    ?? throw new StandInException(2715, "The stand-in does not know the type of " + item[0].Text + ".");
                variables[item[0].Text] = new Variable(item[0].Text, type, DBNull.Value);
                if (equals > 0) AssignSelect(new[] { SqlToken.Keyword("SELECT"), item[0], SqlToken.Sym("=") }.Concat(item.Skip(equals + 1)).ToList(), variables);
            }
        }

        // IF condition statement [ELSE statement]; the condition is evaluated by SQLite.
        private void If(List<SqlToken> s, Dictionary<string, Variable> variables, Routine procedure, bool inProc)
        {
            int then = SqlLexer.Find(s, 1, x => x.IsAny(StatementStarts));
            int depth = 0, cases = 0, otherwise = -1;
            for (int i = then; i < s.Count && otherwise < 0; i++)
            {
                if (s[i].IsSymbol("(")) depth++;
                else if (s[i].IsSymbol(")")) depth--;
                else if (s[i].Is("CASE")) cases++;
                else if (s[i].Is("END")) cases--;
                else if (depth == 0 && cases == 0 && s[i].Is("ELSE")) otherwise = i;
            }
            var condition = new List<SqlToken> { SqlToken.Keyword("SELECT"), SqlToken.Keyword("CASE"), SqlToken.Keyword("WHEN") };
            condition.AddRange(s.GetRange(1, then - 1));
            condition.AddRange(SqlLexer.Tokenize("THEN 1 ELSE 0 END"));
            bool truth = Convert.ToInt64(Execute(_translator.Rewrite(condition), variables, null).Rows[0][0]) == 1;
            int end = otherwise < 0 ? s.Count : otherwise;
            var branch = truth ? s.GetRange(then, end - then) : otherwise < 0 ? null : s.GetRange(otherwise + 1, s.Count - otherwise - 1);
            if (branch != null && branch.Count > 0) RunStatement(branch, variables, procedure, inProc);
        }

        // EXEC('text'), or EXEC [@status =] procedure arguments; s starts after EXEC.
        private void Exec(List<SqlToken> s, Dictionary<string, Variable> variables)
        {
            if (s[0].IsSymbol("("))
            {
                // Only string literals are joined into the text, so EXEC(@sql) or a mix of
                // literals and variables loses the variable parts, unlike SQL Server, which runs
                // the variable's text. The caller's variables are passed on here, while in SQL
                // Server the dynamic batch cannot see them.
                string text = string.Concat(s.Where(x => x.Kind == SqlToken.String).Select(x => x.Value));
                RunStatements(SqlLexer.Tokenize(text), variables, null, true);
                return;
            }
            int start = s.Count > 2 && s[0].Kind == SqlToken.Variable && s[1].IsSymbol("=") ? 2 : 0;
            var routine = RoutineName(s, start, out int index)
                ?? throw new StandInException(2812, "Could not find stored procedure '" + s[index - 1].Value + "'.");
            var args = new List<(string Name, object Value, Variable Target)>();
            foreach (var arg in index < s.Count ? SqlLexer.Split(s.GetRange(index, s.Count - index), ",") : new List<List<SqlToken>>())
            {
                bool named = arg.Count > 2 && arg[0].Kind == SqlToken.Variable && arg[1].IsSymbol("=");
                var expression = arg.Skip(named ? 2 : 0).Where(x => !x.IsAny("OUTPUT", "OUT")).ToList();
                bool output = arg.Count > 0 && arg[^1].IsAny("OUTPUT", "OUT");
                Variable source = expression.Count == 1 && expression[0].Kind == SqlToken.Variable && variables.TryGetValue(expression[0].Text, out var v) ? v : null;
                object value = expression.Count == 1 && expression[0].Is("DEFAULT") ? null
                    : source != null ? source.Value
                    : Execute(_translator.Rewrite(new[] { SqlToken.Keyword("SELECT") }.Concat(expression).ToList()), variables, null).Rows[0][0];
                args.Add((named ? arg[0].Text : null, value, output ? source : null));
            }
            Call(routine, args);
            // The status variable always gets 0 after the call, unlike SQL Server, which stores
            // the procedure's RETURN value there.
            if (start == 2 && variables.TryGetValue(s[0].Text, out var status)) status.Value = 0;
        }

        // Runs a procedure of Database.sql; a table-valued argument @X becomes the temp table X.
        public void Call(Routine routine, List<(string Name, object Value, Variable Target)> args)
        {
            var scope = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in routine.Parameters) scope[p.Name] = new Variable(p.Name, p.Type, p.Value, p.IsOutput);
            var temps = new List<string>();
            var bound = new List<Variable>();
            try
            {
                for (int i = 0; i < args.Count; i++)
                {
                    Variable parameter;
                    if (args[i].Name != null && !scope.TryGetValue(args[i].Name, out parameter))
                        throw new StandInException(8145, args[i].Name + " is not a parameter for procedure " + routine.Name + ".");
                    if (args[i].Name == null && i >= routine.Parameters.Count)
                        throw new StandInException(8144, "Procedure or function " + routine.Name + " has too many arguments specified.");
                    parameter = scope[args[i].Name ?? routine.Parameters[i].Name];
                    bound.Add(parameter);
                    if (args[i].Value == null) continue;
                    parameter.Value = args[i].Value;
                    if (args[i].Value is TableValue table) temps.Add(CreateTemp(parameter.Name.Substring(1), table));
                }
                RunStatements(routine.Tokens, scope, routine, true);
            }
            finally
            {
                foreach (var temp in temps) _db.Execute("DROP TABLE IF EXISTS temp.[" + temp + "]");
            }
            for (int i = 0; i < args.Count; i++)
            {
                if (args[i].Target != null) args[i].Target.Value = bound[i].Value;
            }
        }

        private string CreateTemp(string name, TableValue table)
        {
            var type = _db.Routines.TableType(table.TypeName);
            if (type != null && type.Columns.Count != table.ColumnTypes.Count)
                throw new StandInException(8009, "Table type " + type.Name + " has " + type.Columns.Count + " columns, the parameter " + table.ColumnTypes.Count + ".");
            var columns = new List<string>();
            for (int i = 0; i < table.ColumnTypes.Count; i++)
            {
                var columnType = type?.Columns[i].Type ?? table.ColumnTypes[i];
                columns.Add("[" + (type?.Columns[i].Name ?? "c" + (i + 1)) + "] " + columnType.SqlName.Replace("(max)", "")
                    + (columnType.IsText ? " COLLATE NOCASE" : ""));
            }
            _db.Execute("CREATE TEMP TABLE [" + name + "] (" + string.Join(", ", columns) + ")");
            using var insert = _db.Connection.CreateCommand();
            insert.CommandText = "INSERT INTO temp.[" + name + "] VALUES (" + string.Join(", ", columns.Select((_, i) => "@c" + i)) + ")";
            foreach (var row in table.Rows)
            {
                insert.Parameters.Clear();
                for (int i = 0; i < row.Length; i++) insert.Parameters.AddWithValue("@c" + i, SqlType.ToSqlite(row[i]));
                insert.ExecuteNonQuery();
            }
            return name;
        }

        public void Begin()
        {
            // Here the transaction is tracked per connection as one id, not as a count.
            if (_connection == null || _connection.Transaction != 0) return;
            _db.Execute("BEGIN");
            _connection.Transaction = Interlocked.Increment(ref _lastTransaction);
            _db.Owner = _connection;
            _out.EnvChangeBytes(8, BitConverter.GetBytes(_connection.Transaction), Array.Empty<byte>());
        }

        public void Commit()
        {
            if (_connection == null || _connection.Transaction == 0)
                throw new StandInException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _db.Execute("COMMIT");
            End(9);
        }

        // Rolls back the transaction, or to a savepoint when a name is given.
        public void Rollback(string savepoint)
        {
            if (!string.IsNullOrEmpty(savepoint))
            {
                _db.Execute("ROLLBACK TO [" + savepoint + "]");
                return;
            }
            if (_connection == null || _connection.Transaction == 0)
                throw new StandInException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _db.Execute("ROLLBACK");
            End(10);
        }

        public void Save(string savepoint) => _db.Execute("SAVEPOINT [" + savepoint + "]");

        private void End(int envChange)
        {
            long old = _connection.Transaction;
            _connection.Transaction = 0;
            _db.Owner = null;
            _out.EnvChangeBytes(envChange, Array.Empty<byte>(), BitConverter.GetBytes(old));
        }
    }
}
