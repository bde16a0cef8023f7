/*
 * Flat property bag in the StoredProcedures namespace with no behaviour. Every member is nullable,
 * so each value can be absent on its own, and any rule linking the values lies with whatever fills
 * or reads the object.
 */
namespace RalvoTix.Entity.Models.Verim.StoredProcedures.StokProcedures
{
    public class StokGetir
    {
        public int? StokId { get; set; }
        public string StokAdi { get; set; }
        public string StokKodu { get; set; }
        public string ParaBirimi { get; set; }
        public decimal? Kdv { get; set; }
        public int? BirimTanimId { get; set; }
        public int? VarsayilanBirimTanimId { get; set; }
        public string StokBirimi { get; set; }
        public string StokReferansBirimi { get; set; }
        /// <summary>
        /// BirimCarpani, ReferansCarpani and BirimFiyati are independent decimal? values; nothing
        /// here derives one from another.
        /// </summary>
        public decimal? BirimCarpani { get; set; }
        public decimal? BirimFiyati { get; set; }
        public string KdvDurumKodu { get; set; }
        public decimal? Indirim { get; set; }
        /// <summary>
        /// Each bool? flag has three states, so a test such as HizliUretimMi == true treats null
        /// the same as false.
        /// </summary>
        public bool? HizliUretimMi { get; set; }
        public string VarsayilanBirim { get; set; }
        public bool? TartiliMi { get; set; }
        public int? YazarKasaDepartmanId { get; set; }
        public int? PluNo { get; set; }
        public decimal? ReferansCarpani { get; set; }
        public decimal? Mevcut { get; set; }
        public decimal? SonSatisFiyati { get; set; }
        public bool? UretimRecetesiVar { get; set; }
        public int? AltStokSablonId { get; set; }
        public bool? FaturaSablonuVarMi { get; set; }
        public bool? FaturaSablonuZorunluMu { get; set; }
        public bool? TakimUrun { get; set; }
    }
}
