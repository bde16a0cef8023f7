// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): an error sent to the client as an ERROR token with this number.
namespace SqlServerStandIn
{
    public sealed class StandInException : Exception
    {
        public StandInException(int number, string message) : base(message)
        {
            Number = number;
        }

        public int Number { get; }
    }
}
