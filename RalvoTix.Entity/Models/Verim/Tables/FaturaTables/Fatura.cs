/*
 * Header row for one Fatura record: a non-nullable FaturaId, many nullable amounts and texts, and
 * a FaturaDetays collection whose elements each hold a Fatura reference. The class has no
 * behaviour, so its totals and balances hold whatever the writer stores.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.FaturaTables
{
    public class Fatura
    {
        public int FaturaId { get; set; }
        public int? MasaId { get; set; }
        public int? CariKartId { get; set; }
        public string FaturaNo { get; set; }
        public string IslemTipi { get; set; }
        public DateTime? Tarih { get; set; }
        public string Donem { get; set; }
        public string HesapKodu { get; set; }
        public decimal? KDV { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public string Aciklama4 { get; set; }
        /// <summary>
        /// Toplam, AraToplam, KDV and the Borc and Alacak amounts in Tl and Doviz are each stored
        /// separately; nothing here checks that they add up.
        /// </summary>
        public decimal? Toplam { get; set; }
        public decimal? NetBorc { get; set; }
        public decimal? NetAlacak { get; set; }
        public string ParaBirimi { get; set; }
        public decimal? TlBorc { get; set; }
        public decimal? TlAlacak { get; set; }
        public decimal? DovizBorc { get; set; }
        public decimal? DovizAlacak { get; set; }
        public string CariDovizi { get; set; }
        public string Kapatma { get; set; }
        /// <summary>
        /// Saat holds a time of day as TimeSpan? apart from the Tarih date, so either can be null
        /// on its own.
        /// </summary>
        public TimeSpan? Saat { get; set; }
        public decimal? AraToplam { get; set; }
        public string HesapAdi { get; set; }
        public int? DepoFId { get; set; }
        public string IslemKodu { get; set; }
        public string DonemNo { get; set; }
        public string KDVDurumKodu { get; set; }
        public decimal? ToplamMiktar { get; set; }
        public decimal? ToplamReferanMiktari { get; set; }
        public int? GCTipi { get; set; }
        public string Rota { get; set; }
        public decimal? BakiyeBorc { get; set; }
        public decimal? BakiyeAlacak { get; set; }
        public decimal? Borc { get; set; }
        public decimal? Alacak { get; set; }
        public int? Plasiyer_FID { get; set; }
        public string ONAY { get; set; }
        public int? SevkAdres_FID { get; set; }
        /// <summary>
        /// Not initialised here, so on a new Fatura it is null until assigned or loaded; code
        /// adding lines must create the collection first.
        /// </summary>
        public ICollection<FaturaDetay> FaturaDetays { get; set; }
    }
}
