/*
 * Tests the repository calls that save a Fatura or Siparis header together with its detail lines,
 * and MasaDegistirAsync. Invoice and Order build the insert DTOs with fixed header fields. The
 * tests expect a null FaturaId or SiparisId to create a record and return its id, and passing that
 * id back to add further lines to the same record. Results are read through units of work from
 * other Contexts.UnitOfWork calls after the adding call has returned.
 */
using RalvoTix.Dto.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures;
using RalvoTix.Dto.Model.Verim.Tables.FaturaFaturaDetayProcedures;
using RalvoTix.Dto.Model.Verim.Tables.FaturaTables;
using RalvoTix.Dto.Model.Verim.Tables.SiparisTables;
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;
using Xunit;

namespace RalvoTix.Data.Tests
{
    [Collection("StandIn")]
    public class InvoiceAndOrderTests
    {
        /// <summary>
        /// Only FaturaId and the lines differ between calls, so the header totals asserted below
        /// come from the lines alone.
        /// </summary>
        private static FaturaFaturaDetayInsertDto Invoice(int? faturaId, params FaturaDetayDto[] lines) => new FaturaFaturaDetayInsertDto
        {
            KullaniciId = 1,
            FirmaId = 1,
            FaturaDto = new FaturaDto { FaturaId = faturaId, MasaId = 5, CariId = 71, DepoFId = 2, Aciklama = "Masa 5" },
            FaturaDetays = lines.ToList()
        };

        /// <summary>
        /// Toplam is miktar times fiyat, so InvoiceLine(1, 11, 2, 10) gives 20. BARKOD is "869"
        /// followed by the stock id, which gives "86911" for card 11.
        /// </summary>
        private static FaturaDetayDto InvoiceLine(int siraNo, int stokId, decimal miktar, decimal fiyat) => new FaturaDetayDto
        {
            SiraNo = siraNo, StokKartId = stokId, Birimi = "ADET", BirimFiyat = fiyat, Miktar = miktar, Toplam = miktar * fiyat,
            BARKOD = "869" + stokId, IND = 0.5m, TakimUrun = false
        };

        [Fact]
        public async Task AddFaturaWithDetayAsyncCreatesTheInvoiceAndAddsToTheOneItNames()
        {
            int faturaId = await Contexts.UnitOfWork().FaturaRepository.AddFaturaWithDetayAsync(
                Invoice(null, InvoiceLine(1, 11, 2, 10), InvoiceLine(2, 12, 1, 25)));

            Assert.True(faturaId > 0);
            // The lines are sorted by StokKartId before the checks, so the order that
            // GetAllByFaturaId returns does not matter.
            var lines = (await Contexts.UnitOfWork().FaturaDetayRepository.GetAllByFaturaId(faturaId)).OrderBy(l => l.StokKartId).ToList();
            Assert.Equal(new int?[] { 11, 12 }, lines.Select(l => l.StokKartId));
            Assert.Equal(new decimal?[] { 2, 1 }, lines.Select(l => l.Miktar));
            Assert.Equal(new decimal?[] { 20, 25 }, lines.Select(l => l.Toplam));
            Assert.All(lines, l => Assert.Equal("ADET", l.Birimi));
            Assert.Equal("86911", lines[0].BARKOD);
            // The header Toplam is expected to be the sum of the line Toplam values: 20 + 25 = 45.
            Assert.Equal(45m, (await Contexts.UnitOfWork().FaturaRepository.GetByIdAsync(faturaId)).Toplam);

            int again = await Contexts.UnitOfWork().FaturaRepository.AddFaturaWithDetayAsync(Invoice(faturaId, InvoiceLine(3, 13, 1, 5)));

            Assert.Equal(faturaId, again);
            Assert.Equal(3, (await Contexts.UnitOfWork().FaturaDetayRepository.GetAllByFaturaId(faturaId)).Count());
            Assert.Equal(50m, (await Contexts.UnitOfWork().FaturaRepository.GetByIdAsync(faturaId)).Toplam);
        }

        [Fact]
        public async Task AddFaturaWithDetayAsyncAnswersMinusOneWithoutHeaderOrLinesOrWhenTheProcedureFails()
        {
            var withoutHeader = Invoice(null, InvoiceLine(1, 11, 1, 1));
            withoutHeader.FaturaDto = null;

            // A null FaturaDto is expected to give -1 rather than an exception reaching the test.
            Assert.Equal(-1, await Contexts.UnitOfWork().FaturaRepository.AddFaturaWithDetayAsync(withoutHeader));
            // Invoice(null) with no line arguments has an empty FaturaDetays list.
            Assert.Equal(-1, await Contexts.UnitOfWork().FaturaRepository.AddFaturaWithDetayAsync(Invoice(null)));
            // The user "bos" has a company database without tables, so the procedure fails there.
            Assert.Equal(-1, await Contexts.UnitOfWork("bos").FaturaRepository.AddFaturaWithDetayAsync(Invoice(null, InvoiceLine(1, 11, 1, 1))));
        }

        [Fact]
        public async Task MasaDegistirAsyncMovesTheInvoiceOnCommitAndRefusesAnUnknownId()
        {
            var unitOfWork = Contexts.UnitOfWork();
            var fatura = new Fatura { MasaId = 3, FaturaNo = "MASA-DEGISTIR" };
            await unitOfWork.FaturaRepository.AddAsync(fatura);
            unitOfWork.Commit();

            var mover = Contexts.UnitOfWork();
            // MasaDegistirAsync returns true, yet another unit of work still reads MasaId 3 until
            // mover.Commit runs, so the move is not saved by the call itself.
            Assert.True(await mover.FaturaRepository.MasaDegistirAsync(fatura.FaturaId, 8));
            Assert.Equal(3, (await Contexts.UnitOfWork().FaturaRepository.GetByIdAsync(fatura.FaturaId)).MasaId);
            mover.Commit();

            Assert.Equal(8, (await Contexts.UnitOfWork().FaturaRepository.GetByIdAsync(fatura.FaturaId)).MasaId);
            // An id with no row gives false.
            Assert.False(await Contexts.UnitOfWork().FaturaRepository.MasaDegistirAsync(int.MaxValue, 8));
        }

        private static SiparisSiparisDetayInsertDto Order(int? siparisId, params SiparisDetayDto[] lines) => new SiparisSiparisDetayInsertDto
        {
            KullaniciId = 1,
            FirmaId = 1,
            SiparisDto = new SiparisDto { SiparisId = siparisId, CariId = 72, DepoFId = 2, Aciklama = "Paket", TARIH = new DateTime(2026, 12, 1) },
            SiparisDetays = lines.ToList()
        };

        /// <summary>
        /// Toplam is miktar times fiyat: 1.5 × 40 = 60 and 3 × 10 = 30. REFCARP 1000 is checked as
        /// it comes back.
        /// </summary>
        private static SiparisDetayDto OrderLine(int siraNo, int stokId, decimal miktar, decimal fiyat) => new SiparisDetayDto
        {
            SiraNo = siraNo, StokId = stokId, Birimi = "KG", BirimFiyat = fiyat, Miktar = miktar, Toplam = miktar * fiyat, REFBIRIMI = "GR", REFCARP = 1000
        };

        [Fact]
        public async Task AddSiparisWithDetayAsyncCreatesTheOrderAndAddsToTheOneItNames()
        {
            int siparisId = await Contexts.UnitOfWork().SiparisRepository.AddSiparisWithDetayAsync(
                Order(null, OrderLine(1, 21, 1.5m, 40), OrderLine(2, 22, 3, 10)));

            Assert.True(siparisId > 0);
            // The saved detail lines use other property names than the DTO: StokId comes back as
            // StokKart_FID, Toplam as TOPLAM and Birimi as BIRIMI.
            var lines = (await Contexts.UnitOfWork().SiparisDetayRepository.GetAllBySiparisId(siparisId)).OrderBy(l => l.StokKart_FID).ToList();
            Assert.Equal(new int?[] { 21, 22 }, lines.Select(l => l.StokKart_FID));
            Assert.Equal(new decimal?[] { 60, 30 }, lines.Select(l => l.TOPLAM));
            Assert.All(lines, l => Assert.Equal("KG", l.BIRIMI));
            Assert.Equal(1000m, lines[0].REFCARP);
            // The header TOPLAM is expected to be 60 + 30 = 90.
            Assert.Equal(90m, (await Contexts.UnitOfWork().SiparisRepository.GetByIdAsync(siparisId)).TOPLAM);

            int again = await Contexts.UnitOfWork().SiparisRepository.AddSiparisWithDetayAsync(Order(siparisId, OrderLine(3, 23, 1, 10)));

            Assert.Equal(siparisId, again);
            Assert.Equal(3, (await Contexts.UnitOfWork().SiparisDetayRepository.GetAllBySiparisId(siparisId)).Count());
        }

        [Fact]
        public async Task AddSiparisWithDetayAsyncAnswersMinusOneWithoutHeaderOrLinesOrWhenTheProcedureFails()
        {
            var withoutHeader = Order(null, OrderLine(1, 21, 1, 1));
            withoutHeader.SiparisDto = null;

            // As with the Fatura calls, a null SiparisDto, an empty line list and a failing
            // procedure each give -1.
            Assert.Equal(-1, await Contexts.UnitOfWork().SiparisRepository.AddSiparisWithDetayAsync(withoutHeader));
            Assert.Equal(-1, await Contexts.UnitOfWork().SiparisRepository.AddSiparisWithDetayAsync(Order(null)));
            Assert.Equal(-1, await Contexts.UnitOfWork("bos").SiparisRepository.AddSiparisWithDetayAsync(Order(null, OrderLine(1, 21, 1, 1))));
        }
    }
}
