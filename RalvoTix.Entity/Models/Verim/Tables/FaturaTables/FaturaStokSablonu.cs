/*
 * Row with a non-nullable FaturaDetayId but nullable SablonDetayId, Fiyat and Miktar, so a row can
 * exist with no SablonDetayId.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.FaturaTables
{
    public class FaturaStokSablonu
    {
        public int Id { get; set; }
        public int FaturaDetayId { get; set; }
        public int? SablonDetayId { get; set; }
        public decimal? Fiyat { get; set; }
        public decimal? Miktar { get; set; }
        public string Aciklama { get; set; }
    }
}
