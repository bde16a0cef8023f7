/*
 * Row from GetStoksWithPriceByKategoriId; its numeric fields are non-nullable, so a missing price
 * or KDV value cannot be represented and reads 0 unless set.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.StokTables
{
    public class StokKartWithFiyatDto
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public decimal BirimFiyat { get; set; }
        public int Sirasi { get; set; }
        public string KdvDurumKodu { get; set; }
        public decimal KDV { get; set; }
        public string GorselUrl { get; set; }
    }
}
