/*
 * Checks that rows added through several repositories of one unit of work reach the database only
 * when Commit or CommitAsync runs, and that they arrive together. Company-database tests use
 * UnitOfWork and the central-database test uses UnitOfWorkSql. If the database refuses one row,
 * Commit throws DbUpdateException and no other row from that commit is saved.
 */
using Microsoft.EntityFrameworkCore;
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.VerimSql.Tables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    [Collection("StandIn")]
    public class UnitOfWorkTests
    {
        [Fact]
        public async Task CommitSavesTheChangesOfTwoRepositoriesTogether()
        {
            var unitOfWork = Contexts.UnitOfWork();
            var departman = new Departman { DepartmanAdi = "Bahçe" };
            await unitOfWork.DepartmanRepository.AddAsync(departman);
            await unitOfWork.MasaRepository.AddAsync(new Masa { MasaAdi = "Bahçe 1", DepartmanId = 1 });
            // AddAsync only stages the row, so a separate unit of work must not see it before
            // Commit.
            Assert.DoesNotContain(await Contexts.UnitOfWork().MasaRepository.GetAllAsync(), m => m.MasaAdi == "Bahçe 1");

            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            // DepartmanId is read after Commit, once saving has set the key.
            Assert.NotNull(await reader.DepartmanRepository.GetByIdAsync(departman.DepartmanId));
            Assert.Contains(await reader.MasaRepository.GetAllAsync(), m => m.MasaAdi == "Bahçe 1");
        }

        [Fact]
        public async Task CommitAsyncSavesTheChangesOfTwoRepositoriesTogether()
        {
            // The central database is used here, so both repositories work on the same VerimSql
            // context.
            var unitOfWork = Contexts.UnitOfWorkSql();
            var kullanici = new Kullanici { KullaniciAdi = "kasiyer", Sifre = "1234" };
            var firma = new Firma { FirmaUnvani = "Kasiyer firması" };
            await unitOfWork.KullaniciRepository.AddAsync(kullanici);
            await unitOfWork.FirmaRepository.AddAsync(firma);

            await unitOfWork.CommitAsync();

            var reader = Contexts.UnitOfWorkSql();
            Assert.Equal("kasiyer", (await reader.KullaniciRepository.GetByIdAsync(kullanici.KullaniciId)).KullaniciAdi);
            Assert.Equal("Kasiyer firması", (await reader.FirmaRepository.GetByIdAsync(firma.FirmaId)).FirmaUnvani);
        }

        [Fact]
        public async Task CommitSavesSeveralRowsOfAWideTableInOneBatch()
        {
            var unitOfWork = Contexts.UnitOfWork();
            // Both rows go into the wide KasaIslem table in one save; each leaves other nullable
            // columns unset.
            var nakit = new KasaIslem { HESAPKODU = "K-NAKIT", BORC = 125.5m, ACIKLAMA = "Nakit tahsilat", TARIH = new DateTime(2026, 12, 13) };
            var kart = new KasaIslem { HESAPKODU = "K-KART", ALACAK = 40m, ACIKLAMA = "Kredi kartı", VadeUygula = true };
            await unitOfWork.KasaIslemRepository.AddAsync(nakit);
            await unitOfWork.KasaIslemRepository.AddAsync(kart);

            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            var savedNakit = await reader.KasaIslemRepository.GetByIdAsync(nakit.KasaIslem_ID);
            var savedKart = await reader.KasaIslemRepository.GetByIdAsync(kart.KasaIslem_ID);
            // .Value unwraps the nullable columns; a missing value would throw here and not
            // compare as equal.
            Assert.Equal(("K-NAKIT", 125.5m, "Nakit tahsilat", new DateTime(2026, 12, 13)), (savedNakit.HESAPKODU, savedNakit.BORC.Value, savedNakit.ACIKLAMA, savedNakit.TARIH.Value));
            Assert.Equal(("K-KART", 40m, "Kredi kartı", true), (savedKart.HESAPKODU, savedKart.ALACAK.Value, savedKart.ACIKLAMA, savedKart.VadeUygula.Value));
        }

        [Fact]
        public async Task CommitThatTheDatabaseRefusesRaisesAndSavesNothing()
        {
            var unitOfWork = Contexts.UnitOfWork();
            await unitOfWork.DepartmanRepository.AddAsync(new Departman { DepartmanAdi = "Reddedilen" });
            // MasaAdi is required: the database refuses the row.
            await unitOfWork.MasaRepository.AddAsync(new Masa { MasaAdi = null, DepartmanId = 1 });

            // The Departman row was valid, yet it has to fail along with the Masa row.
            Assert.Throws<DbUpdateException>(() => unitOfWork.Commit());

            // A fresh unit of work reads from the database, which shows that the valid Departman
            // row was not saved either.
            Assert.DoesNotContain(await Contexts.UnitOfWork().DepartmanRepository.GetAllAsync(), d => d.DepartmanAdi == "Reddedilen");
        }
    }
}
