using Microsoft.EntityFrameworkCore;
using RalvoTix.Entity.Models.Project;
using RalvoTix.Entity.Models.Verim.Tables.AdresTables;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;
using RalvoTix.Entity.Models.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// The company database's own queries (job 4). Filter values 74xx are used by no other test.
    /// </summary>
    [Collection("StandIn")]
    public class CompanyQueryTests
    {
        [Fact]
        public async Task CustomerQueriesPickTheRowsOfTheirCardOrSalesman()
        {
            var unitOfWork = Contexts.UnitOfWork();
            foreach (var (kod, plasiyer, sifre) in new[] { ("Q74-A", 7401, "q74-pass-1"), ("Q74-B", 7401, "q74-pass-2"), ("Q74-C", 7402, "q74-pass-3") })
            {
                await unitOfWork.CariKartRepository.AddAsync(new CariKart { HESAPKODU = kod, Plasiyer_FID = plasiyer, MAIL = "q74@ornek.test", WebPass = sifre });
                // Each address points to card plasiyer + 2: Q74-A and Q74-B go to 7403 and Q74-C
                // goes to 7404.
                await unitOfWork.AdresRepository.AddAsync(new Adres { CariKart_FID = plasiyer + 2, ADRESADI = kod });
            }
            unitOfWork.Commit();
            using (var context = Contexts.Verim())
            {
                foreach (var (code, plasiyer) in new[] { ("Q74-K1", 7405), ("Q74-K2", 7405), ("Q74-K3", 7406) })
                {
                    // ExecuteSqlRaw turns {0}..{2} into parameters and runs the insert at once,
                    // rather than queuing it for Commit. Q74-K1 and Q74-K2 get salesman 7405.
                    context.Database.ExecuteSqlRaw("INSERT INTO [dbo].[__CARIKART] ([HESAPKODU], [Plasiyer_FID], [BAKIYEBORC]) VALUES ({0}, {1}, {2})", code, plasiyer, 12.5m);
                }
            }

            var reader = Contexts.UnitOfWork();
            Assert.Equal(new[] { "Q74-A", "Q74-B" }, (await reader.CariKartRepository.GetCariKartsFromPlasiyer(7401)).Select(c => c.HESAPKODU).Order());
            // Card 7403 holds the addresses named Q74-A and Q74-B, so only those two come back.
            Assert.Equal(new[] { "Q74-A", "Q74-B" }, (await reader.AdresRepository.GetAllByCariId(7403)).Select(a => a.ADRESADI).Order());
            // All three cards share one mail address, so the password alone picks Q74-B.
            Assert.Equal("Q74-B", (await reader.CariKartRepository.GetCariKartFromMailPassword("q74@ornek.test", "q74-pass-2")).HESAPKODU);
            Assert.Null(await reader.CariKartRepository.GetCariKartFromMailPassword("q74@ornek.test", "q74-wrong"));
            // The short card query must also carry BAKIYEBORC, which is written only by the raw
            // insert.
            var kisa = (await reader.CariKartKisaRepository.GetCariKartsFromPlasiyer(7405)).OrderBy(c => c.HESAPKODU).ToList();
            Assert.Equal(new[] { "Q74-K1", "Q74-K2" }, kisa.Select(c => c.HESAPKODU));
            Assert.All(kisa, c => Assert.Equal(12.5m, c.BAKIYEBORC));
        }

        [Fact]
        public async Task UserQueriesPickTheRowsOfTheirUser()
        {
            var unitOfWork = Contexts.UnitOfWork();
            using (var context = Contexts.Verim())
            {
                foreach (var (kullanici, fid, yetki) in new[] { (7413, 1, true), (7413, 2, false), (7414, 3, true) })
                {
                    // The options rows are tracked until Commit, while the two raw inserts beside
                    // them run at once.
                    await unitOfWork.SeceneklerRepository.AddAsync(new Secenekler { KullaniciID = kullanici, VarsayilanCariTuru = "Q74-" + fid });
                    context.Database.ExecuteSqlRaw("INSERT INTO [dbo].[__KULLANICIDEPARTMANYETKISI] ([Kullanici_FID], [Departman_FID], [Yetki]) VALUES ({0}, {1}, {2})", kullanici, fid, yetki);
                    // Category ids are fid + 10, giving 11 and 12 for user 7413 and 13 for user
                    // 7414.
                    context.Database.ExecuteSqlRaw("INSERT INTO [dbo].[__KULLANICIKATEGORI] ([Kategori_FID], [Kullanici_FID], [Yetki]) VALUES ({0}, {1}, {2})", fid + 10, kullanici, yetki);
                }
            }
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            Assert.Equal(new[] { "Q74-1", "Q74-2" }, (await reader.SeceneklerRepository.GetSeceneksByKullaniciId(7413)).Select(s => s.VarsayilanCariTuru).Order());
            var departmanlar = (await reader.DepartmanYetkisiRepository.GetDepartmanYetkisisByKullaniciId(7413)).OrderBy(d => d.Departman_FID);
            // The row with Yetki false is still returned, which shows the query does not filter on
            // Yetki.
            Assert.Equal(new[] { (1, true), (2, false) }, departmanlar.Select(d => (d.Departman_FID.Value, d.Yetki.Value)));
            var kategoriler = (await reader.KullaniciKategoriRepository.GetByKullanici(7413)).OrderBy(k => k.Kategori_FID);
            Assert.Equal(new[] { (11, true), (12, false) }, kategoriler.Select(k => (k.Kategori_FID.Value, k.Yetki.Value)));
            // User 7419 has no rows, and the result is an empty collection, not null.
            Assert.Empty(await reader.KullaniciKategoriRepository.GetByKullanici(7419));
        }

        [Fact]
        public async Task BasketQueriesPickTheRowsOfTheirTableAndBasket()
        {
            var unitOfWork = Contexts.UnitOfWork();
            var sepetler = new List<Sepet>();
            foreach (var (masa, stok) in new[] { (7421, 1), (7421, 2), (7422, 3) })
            {
                // sepetler[^1] is the basket just added; its detail is linked through the Sepet
                // navigation rather than an id.
                sepetler.Add(new Sepet { KullaniciId = 1, MasaId = masa, StokId = stok, Miktar = 1, BirimFiyat = 2.5m });
                await unitOfWork.SepetRepository.AddAsync(sepetler[^1]);
                await unitOfWork.SepetDetayRepository.AddAsync(new SepetDetay { Sepet = sepetler[^1], StokAdi = "Q74-" + stok });
            }
            // A second detail goes to the first basket, so that basket holds Q74-1 and Q74-4.
            await unitOfWork.SepetDetayRepository.AddAsync(new SepetDetay { Sepet = sepetler[0], StokAdi = "Q74-4" });
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            Assert.Equal(new[] { 1, 2 }, (await reader.SepetRepository.GetAllByMasaId(7421)).Select(s => s.StokId).Order());
            // The query is given a basket's SepetId and returns that basket's details, so Q74-2
            // and Q74-3 stay out.
            Assert.Equal(new[] { "Q74-1", "Q74-4" }, (await reader.SepetDetayRepository.GetAllBySepetDetayId(sepetler[0].SepetId)).Select(d => d.StokAdi).Order());
        }

        [Fact]
        public async Task StockQueriesPickTheRowsOfTheirCategoryCardOrPair()
        {
            var unitOfWork = Contexts.UnitOfWork();
            foreach (var (kategori, kod) in new[] { (7431, "a"), (7431, "b"), (7432, "c") })
            {
                await unitOfWork.StokKartRepository.AddAsync(new StokKart { KategoriFId = kategori, Kodu = "Q74-" + kod });
                // Images point to stock card kategori + 2: a.png and b.png go to 7433 and c.png
                // goes to 7434.
                await unitOfWork.StokResimRepository.AddAsync(new StokResim { StokKart_FID = kategori + 2, DosyaAdi = kod + ".png" });
            }
            foreach (var (stok, stok2, alternatif) in new[] { (7435, 7436, 1), (7435, 7436, 2), (7435, 7437, 3), (7438, 7436, 4) })
            {
                // The pairs (7435, 7437) and (7438, 7436) share only one id with (7435, 7436), so
                // the query must match both columns.
                await unitOfWork.StokTakimAlternatifleriRepository.AddAsync(new StokTakimAlternatifleri { StokKart_FID = stok, StokKart_FID2 = stok2, Alternatif_FID = alternatif });
            }
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            Assert.Equal(new[] { "Q74-a", "Q74-b" }, (await reader.StokKartRepository.GetStoksByKategoriId(7431)).Select(s => s.Kodu).Order());
            Assert.Equal(new[] { "a.png", "b.png" }, (await reader.StokResimRepository.GetStokResimsByStokKart(7433)).Select(r => r.DosyaAdi).Order());
            // The single-image lookup finds c.png for 7434 and gives null for 7439, which has no
            // image.
            Assert.Equal("c.png", (await reader.StokResimRepository.GetStokResimByStokKart(7434)).DosyaAdi);
            Assert.Null(await reader.StokResimRepository.GetStokResimByStokKart(7439));
            Assert.Equal(new[] { 1, 2 }, (await reader.StokTakimAlternatifleriRepository.getAlternatifsByStokId(7435, 7436)).Select(a => a.Alternatif_FID.Value).Order());
        }

        [Fact]
        public async Task TemplatesOfAStockCardComeWithTheirDetailAndTemplate()
        {
            var unitOfWork = Contexts.UnitOfWork();
            // The detail and invoice templates are linked through navigation properties, so their
            // foreign keys are filled in on Commit.
            var sablon = new StokKartSablonu { Adi = "Q74 Pizza" };
            var kucuk = new StokKartSablonuDetay { StokKartSablonu = sablon, Adi = "Küçük", Fiyat = 2.5m };
            var buyuk = new StokKartSablonuDetay { StokKartSablonu = sablon, Adi = "Büyük", Fiyat = 4m };
            await unitOfWork.StokKartSablonuRepository.AddAsync(sablon);
            await unitOfWork.StokKartSablonuDetayRepository.AddAsync(kucuk);
            await unitOfWork.StokKartSablonuDetayRepository.AddAsync(buyuk);
            await unitOfWork.StokKartFaturaSablonuRepository.AddAsync(new StokKartFaturaSablonu { StokKartId = 7441, StokKartSablonuDetay = kucuk, StokSablonuFiyat = 3.25m, SiraNo = 1 });
            await unitOfWork.StokKartFaturaSablonuRepository.AddAsync(new StokKartFaturaSablonu { StokKartId = 7441, StokKartSablonuDetay = buyuk, StokSablonuFiyat = 5m, SiraNo = 2 });
            // The row for card 7442 must not appear among the results for 7441.
            await unitOfWork.StokKartFaturaSablonuRepository.AddAsync(new StokKartFaturaSablonu { StokKartId = 7442, StokKartSablonuDetay = kucuk, SiraNo = 1 });
            unitOfWork.Commit();

            var sablons = (await Contexts.UnitOfWork().StokKartFaturaSablonuRepository.GetSablonsByStokId(7441)).OrderBy(s => s.SiraNo).ToList();
            // The invoice prices 3.25 and 5 differ from the detail prices 2.5 and 4, so each
            // assertion can tell which price it reads.
            Assert.Equal(new[] { 3.25m, 5m }, sablons.Select(s => s.StokSablonuFiyat.Value));
            Assert.Equal(new[] { ("Küçük", 2.5m), ("Büyük", 4m) }, sablons.Select(s => (s.StokKartSablonuDetay.Adi, s.StokKartSablonuDetay.Fiyat.Value)));
            // Reading StokKartSablonuDetay and its StokKartSablonu from a fresh unit of work
            // requires the query to return both levels.
            Assert.All(sablons, s => Assert.Equal(("Q74 Pizza", sablon.Id), (s.StokKartSablonuDetay.StokKartSablonu.Adi, s.StokKartSablonuDetay.StokKartSablonu.Id)));
        }

        [Fact]
        public async Task LicenceQueriesPickTheRowsOfTheirCardAndType()
        {
            var unitOfWork = Contexts.UnitOfWork();
            foreach (var (cari, turu) in new[] { (7451, "Joker"), (7451, "Torderex"), (7452, "Joker") })
            {
                // MusteriAdi joins card and type, for example "7451 Torderex", so each assertion
                // shows which row was found.
                await unitOfWork.LisansRepository.AddAsync(new Lisans { CariKart_FID = cari, LisansTuru = turu, MusteriAdi = $"{cari} {turu}" });
                await unitOfWork.LisansDTRepository.AddAsync(new LisansDT { CariKart_FID = cari, Adi = "Modül " + turu });
            }
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            Assert.Equal("7451 Torderex", (await reader.LisansRepository.GetLisansByCariKart(7451, "Torderex")).MusteriAdi);
            Assert.Equal("7452 Joker", (await reader.LisansRepository.GetLisansByCariKart(7452, "Joker")).MusteriAdi);
            // Card 7452 has only a Joker licence, so a Torderex lookup must match both card and
            // type and yields null.
            Assert.Null(await reader.LisansRepository.GetLisansByCariKart(7452, "Torderex"));
            // The detail query filters on the card alone, so card 7451 yields the modules of both
            // its types.
            Assert.Equal(new[] { "Modül Joker", "Modül Torderex" }, (await reader.LisansDTRepository.GetLisansDTsByCariKart(7451)).Select(d => d.Adi).Order());
        }
    }
}
