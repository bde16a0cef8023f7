/*
 * Row-shaped class with a non-nullable DepoSayDT_ID and a DepoSay_FID whose name matches DepoSay's
 * id; every other member may be null.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.DepoTables
{
    public class DepoSayDT
    {
        public int DepoSayDT_ID { get; set; }
        public int? DepoSay_FID { get; set; }
        public int? Depolar_FID { get; set; }
        public int? StokKart_FID { get; set; }
        public string STOKADI { get; set; }
        public decimal? MEVCUT { get; set; }
        public decimal? SAYIMMEVCUDU { get; set; }
        /// <summary>
        /// FARK is stored, not derived: nothing here computes it from MEVCUT and SAYIMMEVCUDU, so
        /// whoever sets those must set FARK too.
        /// </summary>
        public decimal? FARK { get; set; }
        public decimal? BIRIMFIYAT { get; set; }
        public decimal? SONSATISFIYATI { get; set; }
        /// <summary>
        /// Likewise, the EDERI amounts and BIRIMFARK are plain stored decimals, independent of
        /// REFCARP and the unit prices.
        /// </summary>
        public decimal? MEVCUTEDERI { get; set; }
        public decimal? SAYIMEDERI { get; set; }
        public decimal? SATISEDERI { get; set; }
        public string STOKKODU { get; set; }
        public DateTime? TARIH { get; set; }
        public string BARKOD { get; set; }
        public string SATIR { get; set; }
        public string LOKASYON { get; set; }
        public decimal? SAYILAN { get; set; }
        public string BIRIMI { get; set; }
        public decimal? REFCARP { get; set; }
        public decimal? BIRIMFARK { get; set; }
        public string ANABIRIM { get; set; }
        public decimal? ANABIRIMFIYAT { get; set; }
        public int? BOYUT1_FID { get; set; }
        public int? BOYUT2_FID { get; set; }
        public string BoyutAdresi { get; set; }
    }
}
