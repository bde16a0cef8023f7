/*
 * Row-shaped class for one TakimUrun record; only TakimUrun_ID is non-nullable, and the class has
 * no behaviour.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class TakimUrun
    {
        public int TakimUrun_ID { get; set; }
        public int? StokKart_FID { get; set; }
        public int? StokKart2_FID { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public decimal? Miktar { get; set; }
        public string Birimi { get; set; }
        /// <summary>
        /// EnAzMiktar and EnCokMiktar are not checked against each other or against Miktar here, so
        /// a minimum above the maximum can be stored.
        /// </summary>
        public decimal? EnAzMiktar { get; set; }
        public decimal? EnCokMiktar { get; set; }
        public decimal? RefCarpan { get; set; }
        public decimal? BirimFiyat { get; set; }
        /// <summary>
        /// ToplamFiyat, BirimFiyat and IndirimsizBirimFiyat are stored independently; nothing here
        /// multiplies Miktar by a price.
        /// </summary>
        public decimal? ToplamFiyat { get; set; }
        public int? BirimTanim_FID { get; set; }
        public int? BirimTanimDT_FID { get; set; }
        public decimal? IndirimsizBirimFiyat { get; set; }
        public bool? Upt_Flg { get; set; }
        public int? FiyatGrubu_FID { get; set; }
        public string KdvDurumKodu { get; set; }
        public string ParaBirimi { get; set; }
    }
}
