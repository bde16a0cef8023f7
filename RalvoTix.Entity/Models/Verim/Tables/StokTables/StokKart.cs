/*
 * Row with a non-nullable StokId; the example program saves one while setting only Kodu, Adi and
 * KDV, so the other nullable members stay null.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokKart
    {
        public int StokId { get; set; }
        public int? KategoriFId { get; set; }
        public decimal? KDV { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public int? BirimTanimId { get; set; }
        public string DurumKodu { get; set; }
        public int? SiraNo { get; set; }
    }
}
