/*
 * Row from GetTakimStokKartWithFiyat that pairs two stock card ids with quantity and prices;
 * ToplamFiyat is its own field and is not computed here from Miktar and BirimFiyat.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.StokTables
{
    public class TakimUrunDto
    {
        public int StokKart_FID { get; set; }
        public int StokKart2_FID { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public decimal Miktar { get; set; }
        public string Birimi { get; set; }
        public decimal BirimFiyat { get; set; }
        public decimal ToplamFiyat { get; set; }
    }
}
