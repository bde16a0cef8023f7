/*
 * Link row whose non-nullable StokKartId and StokSablonuDetayId sit beside a StokKartSablonuDetay
 * reference that is null until set or loaded.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokKartFaturaSablonu
    {
        public int Id { get; set; }
        public int StokKartId { get; set; }
        public int StokSablonuDetayId { get; set; }
        public decimal? StokSablonuFiyat { get; set; }
        public int? SiraNo { get; set; }
        public StokKartSablonuDetay StokKartSablonuDetay { get; set; }
    }
}
