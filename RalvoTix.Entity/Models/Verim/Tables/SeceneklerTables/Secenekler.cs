/*
 * Settings row with a non-nullable SecenekId and a nullable KullaniciID, so a row can exist
 * without any KullaniciID. Every switch is bool?, where null differs from false.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables
{
    public class Secenekler
    {
        public int SecenekId { get; set; }
        public int? KullaniciID { get; set; }
        public bool? TorderexPosCalismaSekli { get; set; }
        public bool? CariKartZorunluAlanKontrolu { get; set; }
        public bool? SiparisZorunluAlanKontrolu { get; set; }
        public bool? SiparisDepoMEvcutlari { get; set; }
        /// <summary>
        /// VarsayilanCariTuru, VarsayilanCariMuhKodu and the two CariKartVarsayilan strings are
        /// free text; no list of allowed values is enforced.
        /// </summary>
        public string VarsayilanCariTuru { get; set; }
        public string VarsayilanCariMuhKodu { get; set; }
        public bool? FaturaZorunluAlanKontrolu { get; set; }
        public bool? TakimFiyatlariToplansinMi { get; set; }
        public bool? MasaCikisiSifreSor { get; set; }
        public bool? TakimlariGrupla { get; set; }
        public bool? NegatifStokSatis { get; set; }
        public bool? YeniCariyiOtomatikSec { get; set; }
        public string CariKartVarsayilanUlke { get; set; }
        public string CariKartVarsayilanSehir { get; set; }
        public bool? EFaturaKullanir { get; set; }
        /// <summary>
        /// The six TorderexPOS Buton values are int? with no range check here, so 0 or negatives
        /// can be stored.
        /// </summary>
        public int? TorderexPOSGenelButonBoy { get; set; }
        public int? TorderexPOSGenelButonEn { get; set; }
        public int? TorderexPOSGenelButonFont { get; set; }
        public int? TorderexPOSKategoriButonBoy { get; set; }
        public int? TorderexPOSKategoriButonEn { get; set; }
        public int? TorderexPOSKategoriButonFont { get; set; }
        public bool? AResimGoster { get; set; }
    }
}
