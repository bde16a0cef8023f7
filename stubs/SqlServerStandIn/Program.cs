// Stand-in for SQL Server (used by the tests and the example because SQL Server cannot run on this
// machine): `dotnet run --project stubs/SqlServerStandIn -- --port 14330` serves until killed.
namespace SqlServerStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 14330;
            int index = Array.IndexOf(args, "--port");
            if (index >= 0 && index + 1 < args.Length) port = int.Parse(args[index + 1]);
            using var server = new StandInServer(port);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
