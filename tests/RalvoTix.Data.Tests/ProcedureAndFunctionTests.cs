/*
 * Seeds rows through a context or through raw SQL, then calls the repository wrappers around
 * stored procedures and table functions and checks the figures they return. Save writes entities
 * in one SaveChangesAsync call, after which their generated keys can be used for related rows. Sql
 * runs single INSERT statements with parameters. Marker values such as department 9601, card 9801,
 * plasiyer 9701 and fixed codes let each test pick out its own rows from a database that other
 * tests also write to.
 */
using Microsoft.EntityFrameworkCore;
using RalvoTix.Entity.Models.Verim.Tables.CariTables;
using RalvoTix.Entity.Models.Verim.Tables.DepoTables;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using RalvoTix.Entity.Models.Verim.Tables.KasaIslemTables;
using RalvoTix.Entity.Models.Verim.Tables.MasaTables;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    [Collection("StandIn")]
    public class ProcedureAndFunctionTests
    {
        /// <summary>
        /// After SaveChangesAsync, generated keys such as MasaId are filled into the entities
        /// passed in, and the later seeding relies on that.
        /// </summary>
        private static async Task Save(params object[] entities)
        {
            using var context = Contexts.Verim();
            context.AddRange(entities);
            await context.SaveChangesAsync();
        }

        private static void Sql(string sql, params object[] values)
        {
            using var context = Contexts.Verim();
            // ExecuteSqlRaw turns the {0}, {1} placeholders into command parameters filled from
            // values.
            context.Database.ExecuteSqlRaw(sql, values);
        }

        [Fact]
        public async Task MasaGetirListsTheTablesOfADepartmentOrAllWithTheirOpenInvoice()
        {
            var bahce1 = new Masa { MasaAdi = "Bahçe 1", DepartmanId = 9601 };
            var bahce2 = new Masa { MasaAdi = "Bahçe 2", DepartmanId = 9601 };
            var salon = new Masa { MasaAdi = "Salon 1", DepartmanId = 9602 };
            await Save(bahce1, bahce2, salon);
            var open = new Fatura { MasaId = bahce1.MasaId, NetBorc = 30, FaturaNo = "M-9601", Tarih = new DateTime(2026, 12, 1) };
            // Bahçe 2 also has a Fatura, but with Kapatma set, and the test expects it to show no
            // FaturaId. Only the Fatura with no Kapatma is reported as open.
            await Save(open, new Fatura { MasaId = bahce2.MasaId, NetBorc = 12, Kapatma = "NAKIT" });

            var department = (await Contexts.UnitOfWork().MasaGetirRepository.GetFromProcedure(9601)).ToList();
            var all = await Contexts.UnitOfWork().MasaGetirRepository.GetFromProcedure();

            // Department 9601 is expected to list exactly bahce1 and then bahce2. The open Fatura
            // of bahce1 brings its id, NetBorc 30 and Tarih along.
            Assert.Equal(new[] { bahce1.MasaId, bahce2.MasaId }, department.Select(m => m.MasaId));
            Assert.Equal((open.FaturaId, 30m, "Bahçe 1"), (department[0].FaturaId.Value, department[0].NetBorc.Value, department[0].MasaAdi));
            Assert.Equal(new DateTime(2026, 12, 1), department[0].Tarih);
            Assert.Null(department[1].FaturaId);
            Assert.Contains(all, m => m.MasaId == salon.MasaId);
            // With no department given, the tables of every department appear, including Salon 1
            // from 9602 and tables saved by other tests.
            Assert.True(all.Count() >= 3);
        }

        [Fact]
        public async Task StokGetirFindsOneCardByIdOrByBarcodeWithItsUnitPriceAndStock()
        {
            var card = new StokKart { Adi = "Ayran", Kodu = "AYR", KDV = 10 };
            var other = new StokKart { Adi = "Gazoz", Kodu = "GAZ" };
            await Save(card, other);
            Sql("INSERT INTO [dbo].[STOKBIRIM] ([StokKart_FID], [BIRIM], [CARPAN]) VALUES ({0}, {1}, {2})", card.StokId, "ADET", 1);
            Sql("INSERT INTO [dbo].[FIYAT] ([FiyatGrubu_FID], [StokKart_FID], [Birimi], [ParaBirimi], [BirimFiyati]) VALUES ({0}, {1}, {2}, {3}, {4})", 1, card.StokId, "ADET", "TL", 12.5m);
            Sql("INSERT INTO [dbo].[BARKOD] ([StokKart_FID], [BARKODU]) VALUES ({0}, {1})", card.StokId, "8690000009601");
            // On hand is 10 in minus 3 out, which is 7. The line that issued stock carries
            // BirimFiyat 14, which comes back as SonSatisFiyati.
            await Save(new FaturaDetay { StokKartId = card.StokId, GirenMiktar = 10 }, new FaturaDetay { StokKartId = card.StokId, CikanMiktar = 3, BirimFiyat = 14 });

            var byId = await Contexts.UnitOfWork().StokGetirRepository.GetFromProcedure(null, card.StokId, null, null);
            // An id of 0 with a barcode finds the card through its BARKOD row.
            var byBarcode = await Contexts.UnitOfWork().StokGetirRepository.GetFromProcedure(null, 0, null, null, "8690000009601");

            // BirimFiyati 12.5 comes from the FIYAT row seeded for unit ADET.
            Assert.Equal(("Ayran", "AYR", "ADET", 12.5m, 7m, 14m), (byId.StokAdi, byId.StokKodu, byId.StokBirimi, byId.BirimFiyati.Value, byId.Mevcut.Value, byId.SonSatisFiyati.Value));
            Assert.Equal(card.StokId, byBarcode.StokId);
            // An unknown barcode gives null rather than a row.
            Assert.Null(await Contexts.UnitOfWork().StokGetirRepository.GetFromProcedure(null, 0, null, null, "0000"));
        }

        [Fact]
        public async Task GetLastSeriNoGivesTheLastSerialNumberOfTheOperationNarrowedByTheFirstCharacter()
        {
            await Save(new Fatura { FaturaNo = "A000041", IslemKodu = "SERI-TEST" }, new Fatura { FaturaNo = "A000042", IslemKodu = "SERI-TEST" },
                new Fatura { FaturaNo = "B000007", IslemKodu = "SERI-TEST" }, new Fatura { FaturaNo = "C000001", IslemKodu = "BASKA" });

            // The C000001 row is left out by its other IslemKodu. B000007 is expected, which is
            // both the last of the three saved and the greatest string among them.
            var last = await Contexts.UnitOfWork().GetLastSeriNoRepository.GetFromProcedure("FATURA", "FATURANO", null, "SERI-TEST");
            // Giving "A" keeps only numbers starting with A, so A000042 wins over A000041.
            var lastOfA = await Contexts.UnitOfWork().GetLastSeriNoRepository.GetFromProcedure("FATURA", "FATURANO", "A", "SERI-TEST");

            Assert.Equal("B000007", last.sonSeriNo);
            Assert.Equal("A000042", lastOfA.sonSeriNo);
        }

        [Fact]
        public async Task CariKartBakimRecomputesTheCardTotalsFromItsInvoicesAndCashMovements()
        {
            var card = new CariKart { HESAPKODU = "BAKIM", BAKIYEBORC = 999 };
            await Save(card);
            // Debit is 100, while credit is 30 from the Fatura plus 20 from cash, so the
            // recomputed BAKIYEBORC is 100 − 30 − 20 = 50. The stale 999 is replaced and
            // BAKIYEALACAK is 0.
            await Save(new Fatura { CariKartId = card.CariKart_ID, NetBorc = 100 }, new Fatura { CariKartId = card.CariKart_ID, NetAlacak = 30 },
                new KasaIslem { CariKart_FID = card.CariKart_ID, ALACAK = 20 });
            // The __CARIKART row is seeded with raw SQL and found again by its Plasiyer_FID,
            // because its generated id is needed for the cash movement.
            Sql("INSERT INTO [dbo].[__CARIKART] ([HESAPKODU], [Plasiyer_FID]) VALUES ({0}, {1})", "KISA-BAKIM", 9701);
            var kisa = Assert.Single(await Contexts.UnitOfWork().CariKartKisaRepository.GetCariKartsFromPlasiyer(9701));
            await Save(new KasaIslem { CariKart_FID = kisa.CariKart_ID, ALACAK = 20 });

            await Contexts.UnitOfWork().CariKartRepository.CariKartBakim(card.CariKart_ID);
            await Contexts.UnitOfWork().CariKartKisaRepository.CariKartBakim(kisa.CariKart_ID);

            var saved = await Contexts.UnitOfWork().CariKartRepository.GetByIdAsync(card.CariKart_ID);
            var savedKisa = (await Contexts.UnitOfWork().CariKartKisaRepository.GetCariKartsFromPlasiyer(9701)).Single();
            Assert.Equal((50m, 0m), (saved.BAKIYEBORC, saved.BAKIYEALACAK));
            // The short card has only the 20 credit from cash, so BAKIYEALACAK becomes 20.
            Assert.Equal(20m, savedKisa.BAKIYEALACAK);
        }

        [Fact]
        public async Task DepolarinStokMevcuduGivesStockInOutAndOnHandPerWarehouseAndCard()
        {
            var merkez = new Depolar { DEPOKODU = "D9801", DEPOADI = "Merkez" };
            var sube = new Depolar { DEPOKODU = "D9802", DEPOADI = "Şube" };
            await Save(merkez, sube);
            // Card 9801 in Merkez has 10 in and 4 out, so 6 on hand. In Şube it has 5 in, so 5.
            // Card 9802 in Merkez has only 2 out, so −2.
            await Save(new FaturaDetay { DepoId = merkez.Depolar_ID, StokKartId = 9801, GirenMiktar = 10 },
                new FaturaDetay { DepoId = merkez.Depolar_ID, StokKartId = 9801, CikanMiktar = 4 },
                new FaturaDetay { DepoId = sube.Depolar_ID, StokKartId = 9801, GirenMiktar = 5 },
                new FaturaDetay { DepoId = merkez.Depolar_ID, StokKartId = 9802, CikanMiktar = 2 });

            var rows = (await Contexts.UnitOfWork().DepolarinStokMevcuduRepository.GetFromFunctions())
                .Where(r => r.StokKart_FID is 9801 or 9802).OrderBy(r => r.StokKart_FID).ThenBy(r => r.Depolar_FID).ToList();

            // There is no row for card 9802 in Şube, where it has no movements.
            Assert.Equal(3, rows.Count);
            Assert.Equal(("Merkez", "D9801", 10m, 4m, 6m), (rows[0].DEPOADI, rows[0].DEPOKODU, rows[0].TOPLAMGIRENMIKTAR.Value, rows[0].TOPLAMCIKANMIKTAR.Value, rows[0].MEVCUT.Value));
            Assert.Equal((sube.Depolar_ID, 5m), (rows[1].Depolar_FID.Value, rows[1].MEVCUT.Value));
            Assert.Equal((9802, -2m), (rows[2].StokKart_FID.Value, rows[2].MEVCUT.Value));
        }

        [Fact]
        public async Task CariHesapExtresiListsTheMovementsByDateWithTheRunningBalance()
        {
            var card = new CariKart { HESAPKODU = "EKSTRE" };
            await Save(card);
            await Save(new Fatura { CariKartId = card.CariKart_ID, Tarih = new DateTime(2026, 3, 2), NetBorc = 40, FaturaNo = "F-2" },
                new Fatura { CariKartId = card.CariKart_ID, Tarih = new DateTime(2026, 3, 1), NetAlacak = 100, FaturaNo = "F-1" },
                new KasaIslem { CariKart_FID = card.CariKart_ID, TARIH = new DateTime(2026, 3, 3), BORC = 60, SERINO = "K-1", ISLEMTIPI = "TAHSILAT" });

            // The rows are expected in Tarih order, so F-1 comes first even though it was saved
            // after F-2.
            var rows = (await Contexts.UnitOfWork().CariHesapExtresiRepository.GetFromFunctions(card.CariKart_ID)).ToList();

            Assert.Equal(new[] { "F-1", "F-2", "K-1" }, rows.Select(r => r.SERINO));
            // The balance runs from 100 credit, through 100 − 40 = 60 credit after F-2, to 0 after
            // the 60 debit of K-1. The debit side stays null while the balance is a credit and
            // both sides read 0 at zero.
            Assert.Equal((100m, null), (rows[0].BakiyeAlacak, rows[0].BakiyeBorc));
            Assert.Equal((60m, null), (rows[1].BakiyeAlacak, rows[1].BakiyeBorc));
            Assert.Equal((0m, 0m), (rows[2].BakiyeAlacak, rows[2].BakiyeBorc));
            Assert.Equal("TAHSILAT", rows[2].ISLEMTIPI);
        }

        [Fact]
        public async Task CariValorGivesTheCardsDebitCreditAndOverdueFigures()
        {
            var card = new CariKart { HESAPKODU = "VALOR", VADEGUNU = 10 };
            await Save(card);
            await Save(new Fatura { CariKartId = card.CariKart_ID, Tarih = DateTime.Today.AddDays(-40), NetBorc = 100 },
                new Fatura { CariKartId = card.CariKart_ID, Tarih = DateTime.Today, NetBorc = 50 },
                new Fatura { CariKartId = card.CariKart_ID, Tarih = DateTime.Today, NetAlacak = 30 });

            // One summary row per card is expected.
            var valor = Assert.Single(await Contexts.UnitOfWork().CariValorRepository.GetFromFunctions(card.CariKart_ID));

            Assert.Equal((card.CariKart_ID, 150m, 30m), (valor.CariKart_FID.Value, valor.Borc.Value, valor.Alacak.Value));
            // The debit of 100 is 40 days old, which is 30 days past the card's VADEGUNU of 10.
            // The expected overdue balance of 70 equals that 100 less the 30 credit, and Say is 1.
            Assert.Equal((70m, 30, 1), (valor.Geciken_Bakiye.Value, valor.Geciken_Gun.Value, valor.Say.Value));
            Assert.Equal(DateTime.Today, valor.RaporTarihi.Value.Date);
        }
    }
}
