/*
 * Row with a non-nullable KategoriId, a nullable KategoriFId, and nullable SiraNo, Etkin and
 * Basamak values.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokKategori
    {
        public int KategoriId { get; set; }
        public int? KategoriFId { get; set; }
        public int? SiraNo { get; set; }
        public string KategoriAdi { get; set; }
        public bool? Etkin { get; set; }
        public int? Basamak { get; set; }
    }
}
