/*
 * Line row for one FaturaDetay record, holding a Fatura reference and a nullable FaturaFId; every
 * value except FaturaDtId may be null, and the class computes nothing.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.FaturaTables
{
    public class FaturaDetay
    {
        public int FaturaDtId { get; set; }
        public int? FaturaFId { get; set; }
        public int? IrsaliyeId { get; set; }
        public int? StokKartId { get; set; }
        public int? CariKartId { get; set; }
        public int? FFFaturaDTFId { get; set; }
        public int? DepoId { get; set; }
        public DateTime? IslemTarihi { get; set; }
        public string Donem { get; set; }
        public string Turu { get; set; }
        public string CariHesapKodu { get; set; }
        public string StokAdi { get; set; }
        /// <summary>
        /// GirenMiktar, CikanMiktar and Miktar are three separate stored quantities; nothing here
        /// derives Miktar from the other two.
        /// </summary>
        public decimal? GirenMiktar { get; set; }
        public decimal? CikanMiktar { get; set; }
        public decimal? Miktar { get; set; }
        public string ReferansBirimi { get; set; }
        /// <summary>
        /// ReferansCarpani and ReferansBirimi sit beside Birimi; no conversion between units
        /// happens in this class.
        /// </summary>
        public decimal? ReferansCarpani { get; set; }
        public string Birimi { get; set; }
        public decimal? BirimFiyat { get; set; }
        public string ParaBirimi { get; set; }
        /// <summary>
        /// Toplam, KDVsizToplam, SatirTutari and the Tl and Doviz amounts are stored as given; none
        /// is computed from Miktar and BirimFiyat here.
        /// </summary>
        public decimal? Toplam { get; set; }
        public decimal? KDV { get; set; }
        public decimal? KDVTl { get; set; }
        public string FaturaNo { get; set; }
        public decimal? DovizBirimFiyat { get; set; }
        public decimal? StokDovizEderi { get; set; }
        public DateTime? IrsaliyeTarihi { get; set; }
        public string StokKodu { get; set; }
        public string Satir { get; set; }
        public decimal? KDVsizToplam { get; set; }
        public string CariHesapAdi { get; set; }
        public decimal? TotalStok { get; set; }
        public decimal? SatirTutari { get; set; }
        public string StokDovizi { get; set; }
        public string IslemKodu { get; set; }
        public decimal? AnaBirimFiyat { get; set; }
        public int? GC_Tipi { get; set; }
        public decimal? KdvEderiTl { get; set; }
        public decimal? SatirEderiTl { get; set; }
        public bool? TakimUrun { get; set; }
        public string BARKOD { get; set; }
        /// <summary>
        /// IND and INDTL are further independent decimal? amounts.
        /// </summary>
        public decimal? IND { get; set; }
        public decimal? INDTL { get; set; }
        /// <summary>
        /// Reference to the header; it is null unless set or loaded, so code reading Fatura must
        /// handle null.
        /// </summary>
        public Fatura Fatura { get; set; }
    }
}
