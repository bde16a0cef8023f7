/*
 * Non-nullable YetkiId, KullaniciId and FirmaId with a YetkiKodu string and a three-state Yetki,
 * unlike the plain bool in FirmaYetkisi.
 */
namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    public class KullaniciYetkisi
    {
        public int YetkiId { get; set; }
        public int KullaniciId { get; set; }
        public int FirmaId { get; set; }
        public string YetkiKodu { get; set; }
        public bool? Yetki { get; set; }
    }
}
