using RalvoTix.Entity.Models.VerimSql.Tables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// The central database's own queries (job 5). Filter values 75xx are used by no other test.
    /// </summary>
    [Collection("StandIn")]
    public class CentralQueryTests
    {
        [Fact]
        public async Task FirmAndPermissionQueriesPickTheRowsOfTheirUserAndFirm()
        {
            var unitOfWork = Contexts.UnitOfWorkSql();
            var firma = new Firma { FirmaUnvani = "Q75 Gıda" };
            await unitOfWork.FirmaRepository.AddAsync(firma);
            await unitOfWork.FirmaRepository.AddAsync(new Firma { FirmaUnvani = "Q75 Tekstil" });
            // User 7501 is granted firm 7510 and not granted the higher firm 7520.
            foreach (var (kullanici, firmaId, yetki) in new[] { (7501, 7510, true), (7501, 7520, false), (7502, 7530, true) })
            {
                await unitOfWork.FirmaYetkisiRepository.AddAsync(new FirmaYetkisi { KullaniciId = kullanici, FirmaId = firmaId, Yetki = yetki });
            }
            await unitOfWork.KullaniciVarsayilanRepository.AddAsync(new KullaniciVarsayilan { KullaniciId = 7503, FirmaId = 7511, VarsayilanKasaId = 1 });
            await unitOfWork.KullaniciVarsayilanRepository.AddAsync(new KullaniciVarsayilan { KullaniciId = 7504, FirmaId = 7511, VarsayilanKasaId = 2 });
            foreach (var (kullanici, tablo, filtre) in new[] { (7505, "CARIKART", "A"), (7505, "CARIKART", "B"), (7505, "STOKKART", "C"), (7506, "CARIKART", "D") })
            {
                await unitOfWork.FiltreYetkiRepository.AddAsync(new FiltreYetki { Kullanici_FID = kullanici, TABLOADI = tablo, FILTRE = filtre });
            }
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWorkSql();
            // The seeded firm's FirmaId is read only after Commit, so the test depends on the
            // saved entity holding its id by then.
            Assert.Equal("Q75 Gıda", Assert.Single(await reader.FirmaRepository.GetByFirmaId(firma.FirmaId)).FirmaUnvani);
            // Both of user 7501's rows come back, whatever their Yetki, and user 7502's firm 7530
            // does not; the ids are sorted so that row order does not matter.
            Assert.Equal(new[] { 7510, 7520 }, (await reader.FirmaYetkisiRepository.GetByKullaniciId(7501)).Select(f => f.FirmaId).Order());
            // The maximum is taken over granted rows only: 7520 is larger but has Yetki false, so
            // the result is 7510.
            Assert.Equal(7510, await reader.FirmaYetkisiRepository.GetMaxByKullaniciId(7501));
            // User 7599 holds no firm rows.
            Assert.Equal(0, await reader.FirmaYetkisiRepository.GetMaxByKullaniciId(7599));
            // Users 7503 and 7504 share firm 7511, so the lookup must match both ids; for 7504 it
            // yields kasa 2.
            Assert.Equal(2, (await reader.KullaniciVarsayilanRepository.GetByKullaniciIdAndFirmaId(7504, 7511)).VarsayilanKasaId);
            // User 7503 has firm 7511, not 7512, so a pair that does not match gives null rather
            // than throwing.
            Assert.Null(await reader.KullaniciVarsayilanRepository.GetByKullaniciIdAndFirmaId(7503, 7512));
            // Rows for STOKKART and for user 7506 are left out, which leaves filters A and B.
            Assert.Equal(new[] { "A", "B" }, (await reader.FiltreYetkiRepository.GetByKullaniciIdTabloAdi(7505, "CARIKART")).Select(f => f.FILTRE).Order());
        }

        [Fact]
        public async Task UserIsFoundByNameAndPasswordOrByPasswordAlone()
        {
            var unitOfWork = Contexts.UnitOfWorkSql();
            await unitOfWork.KullaniciRepository.AddAsync(new Kullanici { KullaniciAdi = "q75-ali", Sifre = "q75-a1", AdiSoyadi = "Ali" });
            await unitOfWork.KullaniciRepository.AddAsync(new Kullanici { KullaniciAdi = "q75-veli", Sifre = "q75-v1", AdiSoyadi = "Veli" });
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWorkSql();
            // A lookup by name and password must match both fields on the same row.
            Assert.Equal("Ali", (await reader.KullaniciRepository.GetByUsernamePassword("q75-ali", "q75-a1")).AdiSoyadi);
            // Here the name is Ali's but the password is Veli's, so no row matches and the result
            // is null.
            Assert.Null(await reader.KullaniciRepository.GetByUsernamePassword("q75-ali", "q75-v1"));
            // The lookup by password alone finds Veli because no two seeded users share a
            // password.
            Assert.Equal("Veli", (await reader.KullaniciRepository.GetByPassword("q75-v1")).AdiSoyadi);
        }
    }
}
