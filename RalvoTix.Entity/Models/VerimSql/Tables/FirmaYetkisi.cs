namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    /// <summary>
    /// Every member is non-nullable, so when unset, Yetki defaults to false and the ids to 0.
    /// </summary>
    public class FirmaYetkisi
    {
        public int FirmaYetkisiId { get; set; }
        public int KullaniciId { get; set; }
        public int FirmaId { get; set; }
        public bool Yetki { get; set; }
    }
}
