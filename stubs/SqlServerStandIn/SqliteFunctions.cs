// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): T-SQL built-in functions that SQLite lacks, working on the stand-in's date text
// ("yyyy-MM-dd HH:mm:ss.fffffff").
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class SqliteFunctions
    {
        public static void Register(SqliteConnection connection)
        {
            // GETDATE gives seven fractional digits of the current time here, whereas SQL Server's
            // GETDATE returns datetime, rounded to 1/300 second.
            connection.CreateFunction<object>("GETDATE", () => Text(DateTime.Now), false);
            connection.CreateFunction<object>("SYSDATETIME", () => Text(DateTime.Now), false);
            connection.CreateFunction<string, object>("SCHEMA_ID", name => "dbo".Equals(name, StringComparison.OrdinalIgnoreCase) ? 1L : DBNull.Value);
            connection.CreateFunction<string, object>("LEN", text => text == null ? DBNull.Value : (long)text.TrimEnd(' ').Length);
            connection.CreateFunction<object, object>("STANDIN_DATE", date => date is null or DBNull ? DBNull.Value : Text(Date(date).Date));
            connection.CreateFunction<string, long, object, object>("DATEADD", (part, amount, date) =>
                date is null or DBNull ? DBNull.Value : Text(Add(part, (int)amount, Date(date))));
            connection.CreateFunction<string, object, object, object>("DATEDIFF", (part, start, end) =>
                start is null or DBNull || end is null or DBNull ? DBNull.Value : Diff(part, Date(start), Date(end)));
        }

        private static object Text(DateTime date) => date.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture);

        private static DateTime Date(object value) => (DateTime)SqlType.Of("datetime2").ToClr(value);

        /// <summary>
        /// Any other part, such as week or quarter, counts as day here, whereas SQL Server supports
        /// those parts and rejects an unknown one.
        /// </summary>
        private static string Unit(string part) => part.ToLowerInvariant() switch
        {
            "yy" or "yyyy" or "year" => "year",
            "mm" or "m" or "month" => "month",
            "hh" or "hour" => "hour",
            "mi" or "n" or "minute" => "minute",
            "ss" or "s" or "second" => "second",
            _ => "day"
        };

        private static DateTime Add(string part, int amount, DateTime date) => Unit(part) switch
        {
            "year" => date.AddYears(amount),
            "month" => date.AddMonths(amount),
            "hour" => date.AddHours(amount),
            "minute" => date.AddMinutes(amount),
            "second" => date.AddSeconds(amount),
            _ => date.AddDays(amount)
        };

        // Counts the boundaries of the unit crossed between start and end, as T-SQL does.
        private static long Diff(string part, DateTime start, DateTime end) => Unit(part) switch
        {
            "year" => end.Year - start.Year,
            "month" => (end.Year - start.Year) * 12 + end.Month - start.Month,
            "hour" => end.Ticks / TimeSpan.TicksPerHour - start.Ticks / TimeSpan.TicksPerHour,
            "minute" => end.Ticks / TimeSpan.TicksPerMinute - start.Ticks / TimeSpan.TicksPerMinute,
            "second" => end.Ticks / TimeSpan.TicksPerSecond - start.Ticks / TimeSpan.TicksPerSecond,
            _ => (end.Date - start.Date).Days
        };
    }
}
