/*
 * Row-shaped class for one SiparisTakimDetay record with a SiparisDetay reference; only
 * SiparisTakimDT_ID is non-nullable.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.SiparisTables
{
    public class SiparisTakimDetay
    {
        public int SiparisTakimDT_ID { get; set; }
        public int? Siparis_FID { get; set; }
        public int? SiparisDT_FID { get; set; }
        public int? StokKart_FID { get; set; }
        public int? StokKart2_FID { get; set; }
        public int? WebSiparisTakimDT_ID { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public decimal? Miktar { get; set; }
        /// <summary>
        /// ToplamMiktar and ToplamFiyat are stored beside Miktar, Fiyat and REFCARP; nothing here
        /// computes the totals from them.
        /// </summary>
        public decimal? ToplamMiktar { get; set; }
        public string Birimi { get; set; }
        public decimal? Fiyat { get; set; }
        public decimal? ToplamFiyat { get; set; }
        public string Satir { get; set; }
        public decimal? REFCARP { get; set; }
        /// <summary>
        /// Null until set or loaded.
        /// </summary>
        public SiparisDetay SiparisDetay { get; set; }
    }
}
