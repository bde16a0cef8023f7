// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): reads Database.sql, the database's own tables, table types, procedures and functions
// (its header comment describes the format).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public sealed class RoutineCatalog
    {
        private readonly Dictionary<string, Routine> _routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);

        public List<Routine> Tables { get; } = new List<Routine>();

        public Routine Procedure(string name) => Find("PROCEDURE", name);

        public Routine Function(string name) => Find("FUNCTION", name);

        public Routine TableType(string name) => Find("TYPE", name);

        private Routine Find(string kind, string name) =>
            name != null && _routines.TryGetValue(kind + " " + Clean(name), out var routine) ? routine : null;

        // "[dbo].[X]", "dbo.X" and "X" name the same routine.
        public static string Clean(string name)
        {
            name = name.Replace("[", "").Replace("]", "").Trim();
            return name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? name.Substring(4) : name;
        }

        public static RoutineCatalog Load(string path)
        {
            var catalog = new RoutineCatalog();
            if (!File.Exists(path)) return catalog;
            Routine current = null;
            var body = new StringBuilder();
            foreach (string line in File.ReadAllLines(path).Append("-- TABLE __end"))
            {
                var start = Regex.Match(line, @"^--\s*(TABLE|TYPE|PROCEDURE|FUNCTION)\s+(\S+)\s*(.*)$");
                var more = Regex.Match(line, @"^--\s*(PARAMS|RESULT|COLUMNS)\s+(.*)$");
                if (start.Success)
                {
                    if (current != null)
                    {
                        current.Body = body.ToString();
                        if (current.Kind == "TABLE") catalog.Tables.Add(current);
                        else catalog._routines[current.Kind + " " + current.Name] = current;
                    }
                    current = new Routine(start.Groups[1].Value, Clean(start.Groups[2].Value));
                    body.Clear();
                    if (current.Kind != "TABLE") Declare(current, current.Kind == "TYPE" ? "COLUMNS" : "PARAMS", start.Groups[3].Value);
                }
                else if (current != null && more.Success)
                {
                    Declare(current, more.Groups[1].Value, more.Groups[2].Value);
                }
                else if (current != null)
                {
                    body.AppendLine(line);
                }
            }
            return catalog;
        }

        private static void Declare(Routine routine, string what, string list)
        {
            foreach (var item in SplitList(list))
            {
                if (what == "PARAMS")
                {
                    var m = Regex.Match(item, @"^(@\S+)\s+(.+?)(?:\s*=\s*(.+?))?(\s+OUT(?:PUT)?)?$", RegexOptions.IgnoreCase);
                    if (!m.Success) throw new FormatException("Database.sql: bad parameter '" + item + "' of " + routine.Name);
                    var table = Regex.Match(m.Groups[2].Value, @"^(\S+)\s+READONLY$", RegexOptions.IgnoreCase);
                    var type = table.Success ? new SqlType("table", 0, 0, 0) { TypeName = Clean(table.Groups[1].Value) }
                        : SqlType.Parse(m.Groups[2].Value) ?? throw new FormatException("Database.sql: unknown type in '" + item + "'");
                    routine.Parameters.Add(new Variable(m.Groups[1].Value, type, Literal(m.Groups[3].Value), m.Groups[4].Success));
                }
                else
                {
                    var m = Regex.Match(item, @"^(\S+)\s+(.+)$");
                    var type = m.Success ? SqlType.Parse(m.Groups[2].Value) : null;
                    if (type == null) throw new FormatException("Database.sql: bad column '" + item + "' of " + routine.Name);
                    routine.Columns.Add(new ResultColumn(Clean(m.Groups[1].Value), type));
                }
            }
        }

        // Splits "a int, b decimal(18, 6)" at commas outside parentheses.
        private static IEnumerable<string> SplitList(string list)
        {
            int depth = 0, start = 0;
            for (int i = 0; i <= list.Length; i++)
            {
                if (i < list.Length && list[i] == '(') depth++;
                if (i < list.Length && list[i] == ')') depth--;
                if (i == list.Length || (list[i] == ',' && depth == 0))
                {
                    string item = list.Substring(start, i - start).Trim();
                    if (item.Length > 0) yield return item;
                    start = i + 1;
                }
            }
        }

        // A literal of a declaration or an EXEC argument: NULL, a number or a string.
        private static object Literal(string text)
        {
            var tokens = SqlLexer.Tokenize(text ?? "");
            // A negative default such as -1 is two tokens, a minus sign and a number, so it
            // becomes DBNull.Value here, whereas SQL Server keeps -1 as the parameter's default.
            if (tokens.Count != 1 || tokens[0].Is("NULL")) return DBNull.Value;
            var token = tokens[0];
            if (token.Kind == SqlToken.String) return token.Value;
            if (token.Kind != SqlToken.Number) return DBNull.Value;
            if (long.TryParse(token.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out long whole)) return whole;
            return decimal.Parse(token.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
