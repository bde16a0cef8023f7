/*
 * Line row for one StokFisiDT record: a non-nullable StokFisiDT_ID, a StokFisi_FID whose name
 * matches the StokFisi id, and nullable quantities, prices and texts.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokFisiTables
{
    public class StokFisiDT
    {
        public int StokFisiDT_ID { get; set; }
        public int? StokFisi_FID { get; set; }
        public int? StokKart_FID { get; set; }
        public int? Depolar_FID { get; set; }
        public int? Depolar_FID2 { get; set; }
        /// <summary>
        /// bool?, so null differs from false.
        /// </summary>
        public bool? TMP_Serino { get; set; }
        public DateTime? ISLEMTARIHI { get; set; }
        public string DONEM { get; set; }
        public string TURU { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// GIRENMIKTAR, CIKANMIKTAR and MIKTARI are three stored quantities; nothing here derives
        /// MIKTARI from the other two.
        /// </summary>
        public decimal? GIRENMIKTAR { get; set; }
        public decimal? CIKANMIKTAR { get; set; }
        public decimal? MIKTARI { get; set; }
        public string REFBIRIMI { get; set; }
        /// <summary>
        /// REFCARP and REFBIRIMI sit beside BIRIMI; no unit conversion happens here.
        /// </summary>
        public decimal? REFCARP { get; set; }
        public string BIRIMI { get; set; }
        public decimal? BIRIMFIYAT { get; set; }
        public string PARABIRIMI { get; set; }
        /// <summary>
        /// TOPLAM, KDVSIZTOPLAM, SATIRTUTARI, SATIRKARI and the KDV amounts are stored as given,
        /// not computed from quantity and BIRIMFIYAT.
        /// </summary>
        public decimal? TOPLAM { get; set; }
        public decimal? KDV { get; set; }
        public decimal? KDVTL { get; set; }
        public decimal? DVZBIRIMFIYAT { get; set; }
        public decimal? STOKDOVIZEDERI { get; set; }
        public string KODU { get; set; }
        public string SATIR { get; set; }
        public string BARKOD { get; set; }
        public decimal? KDVSIZTOPLAM { get; set; }
        public string ISLEMTIPI { get; set; }
        public decimal? TOTALSTOK { get; set; }
        public decimal? SATIRTUTARI { get; set; }
        public decimal? SATIRKARI { get; set; }
        public string STOKDOVIZI { get; set; }
        public string ISLEMKODU { get; set; }
        public int? GC_Tipi { get; set; }
    }
}
