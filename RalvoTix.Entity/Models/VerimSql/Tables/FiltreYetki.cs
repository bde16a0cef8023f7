namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    /// <summary>
    /// Row with a non-nullable id and nullable Kullanici_FID, TABLOADI, FILTRE, TURU and
    /// KAYITLIMITI; FILTRE is free text that is not checked here.
    /// </summary>
    public class FiltreYetki
    {
        public int FiltreYetki_ID { get; set; }
        public int? Kullanici_FID { get; set; }
        public string TABLOADI { get; set; }
        public string FILTRE { get; set; }
        public string TURU { get; set; }
        public int? KAYITLIMITI { get; set; }
    }
}
