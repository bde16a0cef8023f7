using Newtonsoft.Json;
using SqlServerStandIn;
using Xunit;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free loopback port, points the tests' own
    /// DbConnection.json at it (users demo and demo2, each with his own company database, one
    /// central database; user bos with a company database that has no tables) and creates the
    /// model's tables once per database with EnsureCreated.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        public StandInServer Server { get; }

        public StandInFixture()
        {
            Server = new StandInServer(0);
            Server.Start();
            string ConnectionString(string database) =>
                $"Server=127.0.0.1,{Server.Port};Database={database};User Id=sa;Password=standin;Encrypt=False;MultipleActiveResultSets=True";
            var entries = new[]
            {
                new { name = "demo", dbconnection = ConnectionString("TestDemo"), dbconnectionsql = ConnectionString("TestMerkez") },
                new { name = "demo2", dbconnection = ConnectionString("TestDemo2"), dbconnectionsql = ConnectionString("TestMerkez") },
                // A company database whose tables were never created.
                new { name = "bos", dbconnection = ConnectionString("TestEmpty"), dbconnectionsql = ConnectionString("TestMerkez") },
            };
            File.WriteAllText("DbConnection.json", JsonConvert.SerializeObject(entries));
            using (var context = Contexts.Verim("demo")) context.Database.EnsureCreated();
            using (var context = Contexts.Verim("demo2")) context.Database.EnsureCreated();
            using (var context = Contexts.VerimSql("demo")) context.Database.EnsureCreated();
        }

        public void Dispose() => Server.Dispose();
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
