/*
 * Three nullable values and no id of its own, so nothing here stops duplicate Kullanici_FID and
 * Departman_FID pairs.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.DepartmanTables
{
    public class DepartmanYetkisi
    {
        public int? Kullanici_FID { get; set; }
        public int? Departman_FID { get; set; }
        public bool? Yetki { get; set; }
    }
}
