using Microsoft.EntityFrameworkCore;
using RalvoTix.Entity.Models.Verim.Tables.StokTables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    [Collection("StandIn")]
    public class StockTests
    {
        /// <summary>
        /// The {0}, {1} placeholders are sent by ExecuteSqlRaw as parameters, not pasted into the
        /// SQL text.
        /// </summary>
        private static void Sql(string sql, params object[] values) => SqlOf("demo", sql, values);

        private static void SqlOf(string userName, string sql, params object[] values)
        {
            // A context of its own runs the statement at once, apart from any unit of work's
            // pending changes.
            using var context = Contexts.Verim(userName);
            context.Database.ExecuteSqlRaw(sql, values);
        }

        /// <summary>
        /// Every price is in TL; a zero price is allowed so that tests can check that zero-priced
        /// rows are left out.
        /// </summary>
        private static void Price(int fiyatGrubu, int stokId, string birimi, decimal fiyat, string userName = "demo") =>
            SqlOf(userName, "INSERT INTO [dbo].[FIYAT] ([FiyatGrubu_FID], [StokKart_FID], [Birimi], [ParaBirimi], [BirimFiyati]) VALUES ({0}, {1}, {2}, {3}, {4})",
                fiyatGrubu, stokId, birimi, "TL", fiyat);

        /// <summary>
        /// The commit runs before returning, so the card's StokId is set when callers use it; KDV
        /// 10 and DurumKodu DAHIL are asserted later.
        /// </summary>
        private static async Task<StokKart> Card(string adi, int kategoriId, int siraNo, string userName = "demo")
        {
            var unitOfWork = Contexts.UnitOfWork(userName);
            var card = new StokKart { Adi = adi, Kodu = adi, KategoriFId = kategoriId, SiraNo = siraNo, KDV = 10, DurumKodu = "DAHIL" };
            await unitOfWork.StokKartRepository.AddAsync(card);
            unitOfWork.Commit();
            return card;
        }

        [Fact]
        public async Task GetStoksWithPriceByKategoriIdKeepsPricedCardsWithTheirImageOrThePlaceholder()
        {
            // Of the five cards, only Çay and Kahve should come back: Su is priced 0, Fiyatsız has
            // no price and Simit is in category 9502.
            var withImage = await Card("Çay", 9501, 1);
            var withoutImage = await Card("Kahve", 9501, 2);
            var zeroPrice = await Card("Su", 9501, 3);
            await Card("Fiyatsız", 9501, 4);
            var otherCategory = await Card("Simit", 9502, 1);
            Price(1, withImage.StokId, "ADET", 15);
            Price(1, withoutImage.StokId, "ADET", 20);
            Price(1, zeroPrice.StokId, "ADET", 0);
            Price(1, otherCategory.StokId, "ADET", 5);
            Sql("INSERT INTO [dbo].[__ETICARETSECENEKLER] ([WebSiteOnEki], [WebSitesi]) VALUES ({0}, {1})", "https://", "shop.example");
            var unitOfWork = Contexts.UnitOfWork();
            await unitOfWork.StokResimRepository.AddAsync(new StokResim { StokKart_FID = withImage.StokId, KlasorAdi = "cay/", DosyaAdi = "bardak.jpg" });
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            var stoks = (await reader.StokKartRepository.GetStoksWithPriceByKategoriId(9501)).ToList();
            // A second call on the same reader must also yield exactly two cards.
            Assert.Equal(2, (await reader.StokKartRepository.GetStoksWithPriceByKategoriId(9501)).Count());

            // Assert.Equal compares sequences in order, so Çay (SiraNo 1) has to come before Kahve
            // (SiraNo 2).
            Assert.Equal(new[] { withImage.StokId, withoutImage.StokId }, stoks.Select(s => s.Id));
            Assert.Equal("Çay", stoks[0].Adi);
            Assert.Equal(15m, stoks[0].BirimFiyat);
            Assert.Equal(1, stoks[0].Sirasi);
            Assert.Equal(10m, stoks[0].KDV);
            Assert.Equal("DAHIL", stoks[0].KdvDurumKodu);
            Assert.Equal("https://shop.example/Uploads/productsimages/cay/bardak.jpg", stoks[0].GorselUrl);
            // Kahve has no STOKRESIM row, so it gets the placeholder path.
            Assert.Equal("/img/no-image.png", stoks[1].GorselUrl);

            // demo2's company database holds no __ETICARETSECENEKLER row: the image URL stays relative.
            var card = await Card("Ayran", 9505, 1, "demo2");
            Price(1, card.StokId, "ADET", 12m, "demo2");
            // The image row goes straight into demo2's own company database, which has no settings
            // row.
            SqlOf("demo2", "INSERT INTO [dbo].[STOKRESIM] ([StokKart_FID], [KlasorAdi], [DosyaAdi]) VALUES ({0}, {1}, {2})", card.StokId, "ayran/", "sise.jpg");
            var withoutSettings = await Contexts.UnitOfWork("demo2").StokKartRepository.GetStoksWithPriceByKategoriId(9505);
            Assert.Equal("/Uploads/productsimages/ayran/sise.jpg", Assert.Single(withoutSettings).GorselUrl);
        }

        [Fact]
        public async Task UnitsPricesAndBarcodeOfACardKeepOnlyUsableRows()
        {
            var card = await Card("Lokum", 9503, 1);
            // PAKET has a multiplier of 0 and is expected to be left out of the units.
            foreach (var (birim, carpan) in new[] { ("ADET", 1m), ("KOLI", 12m), ("PAKET", 0m) })
            {
                Sql("INSERT INTO [dbo].[STOKBIRIM] ([StokKart_FID], [BIRIM], [CARPAN]) VALUES ({0}, {1}, {2})", card.StokId, birim, carpan);
            }
            // Only this price should match group 1 and ADET: the 0 price is dropped, 99 is in
            // group 2 and 85 is for KOLI.
            Price(1, card.StokId, "ADET", 7.5m);
            Price(1, card.StokId, "ADET", 0);
            Price(2, card.StokId, "ADET", 99);
            Price(1, card.StokId, "KOLI", 85);
            Sql("INSERT INTO [dbo].[BARKOD] ([StokKart_FID], [BARKODU]) VALUES ({0}, {1})", card.StokId, "8690000009503");

            var reader = Contexts.UnitOfWork();
            var birims = (await reader.StokKartRepository.GetBirimByStokId(card.StokId)).ToList();
            var fiyats = (await reader.StokKartRepository.GetFiyatByStokId(card.StokId, 1, "ADET")).ToList();
            var byBarcode = await reader.StokKartRepository.GetStokByBarkod("8690000009503");
            var unknownBarcode = await reader.StokKartRepository.GetStokByBarkod("0000");

            // Sorting by CARPAN makes the check independent of the order in which the repository
            // returns units.
            Assert.Equal(new[] { ("ADET", 1m), ("KOLI", 12m) }, birims.Select(b => (b.BIRIM, b.CARPAN)).OrderBy(b => b.CARPAN));
            Assert.All(birims, b => Assert.Equal(card.StokId, b.StokKart_ID));
            var fiyat = Assert.Single(fiyats);
            Assert.Equal(7.5m, fiyat.BirimFiyati);
            Assert.Equal("TL", fiyat.ParaBirimi);
            Assert.Equal(card.StokId, byBarcode.StokId);
            // An unknown barcode yields a card whose StokId is 0, not null.
            Assert.Equal(0, unknownBarcode.StokId);
        }

        [Fact]
        public async Task GetTakimStokKartWithFiyatReturnsTheSetItemsWithDefaultPricesWhereNoneIsStored()
        {
            var set = await Card("Kahvaltı tabağı", 9504, 1);
            var unitOfWork = Contexts.UnitOfWork();
            // StokKart2_FID ties an item to its set; BirimFiyat 5 and ToplamFiyat 10 are expected
            // back unchanged.
            await unitOfWork.TakimUrunRepository.AddAsync(new TakimUrun { StokKart_FID = 9511, StokKart2_FID = set.StokId, StokKodu = "PEY", StokAdi = "Peynir", Miktar = 2, Birimi = "DILIM", BirimFiyat = 5, ToplamFiyat = 10 });
            // Zeytin stores no prices, and both are expected to come back as 0.
            await unitOfWork.TakimUrunRepository.AddAsync(new TakimUrun { StokKart_FID = 9512, StokKart2_FID = set.StokId, StokKodu = "ZEY", StokAdi = "Zeytin", Miktar = 1, Birimi = "KASE" });
            // Bal belongs to another set (set.StokId + 1000), so it must be left out.
            await unitOfWork.TakimUrunRepository.AddAsync(new TakimUrun { StokKart_FID = 9513, StokKart2_FID = set.StokId + 1000, StokKodu = "BAL", StokAdi = "Bal", Miktar = 1, Birimi = "KASE" });
            unitOfWork.Commit();

            var reader = Contexts.UnitOfWork();
            // Sorting by StokKart_FID makes items[0] Peynir (9511) and items[1] Zeytin (9512).
            var items = (await reader.TakimUrunRepository.GetTakimStokKartWithFiyat(set.StokId)).OrderBy(i => i.StokKart_FID).ToList();
            Assert.Equal(2, (await reader.TakimUrunRepository.GetTakimStokKartWithFiyat(set.StokId)).Count());

            Assert.Equal(new[] { 9511, 9512 }, items.Select(i => i.StokKart_FID));
            Assert.All(items, i => Assert.Equal(set.StokId, i.StokKart2_FID));
            Assert.Equal(("Peynir", 2m, "DILIM", 5m, 10m), (items[0].StokAdi, items[0].Miktar, items[0].Birimi, items[0].BirimFiyat, items[0].ToplamFiyat));
            Assert.Equal(("ZEY", 0m, 0m), (items[1].StokKodu, items[1].BirimFiyat, items[1].ToplamFiyat));
        }
    }
}
