namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    /// <summary>
    /// The example program looks rows up by KullaniciAdi and Sifre through IUnitOfWorkVerimSql and
    /// reads KullaniciId afterwards.
    /// </summary>
    public class Kullanici
    {
        public int KullaniciId { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string AdiSoyadi { get; set; }
    }
}
