/*
 * Row pairing a nullable StokKart_FID and StokKategori_FID with KlasorAdi and DosyaAdi strings; no
 * path is built or checked here.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokResim
    {
        public int StokResim_ID { get; set; }
        public int? StokKart_FID { get; set; }
        public string KlasorAdi { get; set; }
        public string DosyaAdi { get; set; }
        public string StokAdi { get; set; }
        public int? StokKategori_FID { get; set; }
        public int? BOYUT1_FID { get; set; }
        public int? BOYUT2_FID { get; set; }
        public int? AltStokSablonu_FID { get; set; }
    }
}
