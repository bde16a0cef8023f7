using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RalvoTix.Data.ChangeSql;
using Xunit;

namespace RalvoTix.Data.Tests
{
    public class PerUserDatabaseTests
    {
        [Fact]
        public void SignedInUserGetsHisOwnConnectionStringsFromDbConnectionJson()
        {
            var entries = DbConnection.FromJson(File.ReadAllText("DbConnection.json"));
            var demo = entries.Single(e => e.Name == "demo");
            var demo2 = entries.Single(e => e.Name == "demo2");

            using (var verim = Contexts.Verim("demo"))
            using (var verimSql = Contexts.VerimSql("demo"))
            using (var verim2 = Contexts.Verim("demo2"))
            {
                Assert.Equal(Target(demo.Dbconnection), Target(verim.Database.GetConnectionString()));
                Assert.Equal(Target(demo.DbconnectionSQL), Target(verimSql.Database.GetConnectionString()));
                Assert.Equal(Target(demo2.Dbconnection), Target(verim2.Database.GetConnectionString()));
                Assert.NotEqual(Target(verim.Database.GetConnectionString()), Target(verim2.Database.GetConnectionString()));
            }
            Assert.Null(DbManager.GetDbConnectionString("nobody"));
            Assert.Null(DbManager.GetDbConnectionStringSQL("nobody"));
        }

        private static (string Server, string Database) Target(string connectionString)
        {
            var builder = new SqlConnectionStringBuilder(connectionString);
            return (builder.DataSource, builder.InitialCatalog);
        }
    }
}
