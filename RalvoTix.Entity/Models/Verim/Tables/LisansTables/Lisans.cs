/*
 * Row-shaped record for one Lisans entry: a non-nullable LisansID, a large set of bool? switches,
 * demo limits, and free-text identifying and contact fields. The class has no behaviour, so
 * nothing here checks dates, counts or the identifying strings against anything.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.LisansTables
{
    public class Lisans
    {
        public int LisansID { get; set; }
        public int? CariKart_FID { get; set; }
        /// <summary>
        /// Each bool? switch has three states; a test written as == true treats null as off, while
        /// == false does not match null.
        /// </summary>
        public bool? LisansDurumu { get; set; }
        public string LisansTuru { get; set; }
        public bool? WebLisans { get; set; }
        public bool? CariTablosu { get; set; }
        public bool? StokTablosu { get; set; }
        public bool? KasaTablosu { get; set; }
        public bool? BankaTablosu { get; set; }
        public bool? IrsaliyeTablosu { get; set; }
        public bool? FaturaTablosu { get; set; }
        public bool? HayvanKesim { get; set; }
        public bool? SiparisTablosu { get; set; }
        public bool? UretimTablosu { get; set; }
        public bool? ButikUretim { get; set; }
        public bool? DigerTablosu { get; set; }
        public bool? Trendyol { get; set; }
        public bool? Hepsiburada { get; set; }
        public bool? N11 { get; set; }
        public bool? EPTT { get; set; }
        public bool? CicekSepeti { get; set; }
        public bool? Ticimax { get; set; }
        public bool? Amazon { get; set; }
        public bool? Pazarama { get; set; }
        public bool? HizliSatis { get; set; }
        public bool? Adisyon { get; set; }
        public bool? Rezervasyon { get; set; }
        public bool? MutfakEkrani { get; set; }
        public bool? YazarKasa { get; set; }
        public bool? Yemeksepeti { get; set; }
        public bool? Getir { get; set; }
        public bool? GetirCarsi { get; set; }
        public bool? TrendyolYemek { get; set; }
        public bool? PaketServis { get; set; }
        public bool? StokTetikleme { get; set; }
        /// <summary>
        /// LisansTarihi and DemoBitis are separate DateTime? values, with DemoSuresi beside them as
        /// an int?; nothing here derives DemoBitis from a start date plus DemoSuresi.
        /// </summary>
        public DateTime? LisansTarihi { get; set; }
        public bool? Demo { get; set; }
        public int? DemoSuresi { get; set; }
        public DateTime? DemoBitis { get; set; }
        /// <summary>
        /// int? with no lower bound enforced; null and 0 are distinct.
        /// </summary>
        public int? DemoIslemAdedi { get; set; }
        /// <summary>
        /// ServerName, HddNo, CpuNo and LisansNo are plain strings; no comparison or format check
        /// happens in this class.
        /// </summary>
        public string ServerName { get; set; }
        public string HddNo { get; set; }
        public string CpuNo { get; set; }
        public string LisansNo { get; set; }
        public string MusteriAdi { get; set; }
        public string VNO { get; set; }
        public string TelNo { get; set; }
        public string EMail { get; set; }
        public string BayiAdi { get; set; }
        public string BayiIlgiliAdi { get; set; }
        public string BayiTelefon { get; set; }
    }
}
