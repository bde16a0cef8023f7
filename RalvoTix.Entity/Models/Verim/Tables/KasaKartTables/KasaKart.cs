/*
 * Row-shaped class for one KasaKart record; only KasaKart_ID is non-nullable.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.KasaKartTables
{
    public class KasaKart
    {
        public int KasaKart_ID { get; set; }
        public string KASAKODU { get; set; }
        public string KASAADI { get; set; }
        public string PARABIRIMI { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// GIREN, CIKAN and BAKIYE are independent stored decimals; nothing here keeps BAKIYE equal
        /// to GIREN minus CIKAN.
        /// </summary>
        public decimal? GIREN { get; set; }
        public decimal? CIKAN { get; set; }
        public string IslemKodu { get; set; }
        public int? OzelKod_FID { get; set; }
        public decimal? BAKIYE { get; set; }
        public string MUHASEBEKODU { get; set; }
        public int? HesapPlani_FID { get; set; }
        public string DurumKodu { get; set; }
    }
}
