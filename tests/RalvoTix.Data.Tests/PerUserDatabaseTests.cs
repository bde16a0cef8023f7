/*
 * Checks that units of work built for different user names reach different company databases but
 * share one central database. It also checks that each user's connection strings match that user's
 * entry in DbConnection.json, and that an unknown user gets no connection string. Target reduces a
 * connection string to server and database name, so other settings do not affect the comparisons.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RalvoTix.Data.ChangeSql;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;
using RalvoTix.Entity.Models.VerimSql.Tables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    [Collection("StandIn")]
    public class PerUserDatabaseTests
    {
        [Fact]
        public async Task EachUserSeesOnlyHisOwnCompanyDataAndBothShareTheCentralDatabase()
        {
            var demo = Contexts.UnitOfWork("demo");
            await demo.CariKartRepository.AddAsync(new CariKart { HESAPKODU = "ONLY-DEMO" });
            var demoSql = Contexts.UnitOfWorkSql("demo");
            var firma = new Firma { FirmaUnvani = "Shared firm" };
            await demoSql.FirmaRepository.AddAsync(firma);
            // Both units of work are committed before any read, because the reads go through other
            // unit-of-work instances.
            demo.Commit();
            demoSql.Commit();

            var cards = await Contexts.UnitOfWork("demo").CariKartRepository.GetAllAsync();
            var cardsOfDemo2 = await Contexts.UnitOfWork("demo2").CariKartRepository.GetAllAsync();
            Assert.Contains(cards, c => c.HESAPKODU == "ONLY-DEMO");
            Assert.DoesNotContain(cardsOfDemo2, c => c.HESAPKODU == "ONLY-DEMO");
            // FirmaId was filled in by the commit, and reading it as demo2 shows that the central
            // database is shared.
            var seenByDemo2 = await Contexts.UnitOfWorkSql("demo2").FirmaRepository.GetByFirmaId(firma.FirmaId);
            Assert.Equal("Shared firm", Assert.Single(seenByDemo2).FirmaUnvani);
        }

        [Fact]
        public void SignedInUserGetsHisOwnConnectionStringsFromDbConnectionJson()
        {
            // File.ReadAllText with a relative path reads from the process's current directory.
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
            // A user with no entry gets null from both lookups, and a context built for that user
            // is expected to fail when it opens its connection.
            Assert.Null(DbManager.GetDbConnectionString("nobody"));
            using (var unknown = Contexts.Verim("nobody"))
            {
                Assert.ThrowsAny<Exception>(() => unknown.Database.OpenConnection());
            }
            Assert.Null(DbManager.GetDbConnectionStringSQL("nobody"));
        }

        private static (string Server, string Database) Target(string connectionString)
        {
            // SqlConnectionStringBuilder accepts keyword synonyms, such as Server for Data Source
            // and Database for Initial Catalog, so strings that spell them differently compare
            // equal.
            var builder = new SqlConnectionStringBuilder(connectionString);
            return (builder.DataSource, builder.InitialCatalog);
        }
    }
}
