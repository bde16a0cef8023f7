/*
 * Three nullable values and no id, so nothing here prevents duplicate Kategori_FID and
 * Kullanici_FID pairs.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class KullaniciKategori
    {
        public int? Kategori_FID { get; set; }
        public int? Kullanici_FID { get; set; }
        public bool? Yetki { get; set; }
    }
}
