/*
 * KullaniciId and FirmaId are non-nullable, and there is no separate id member; the default ids
 * and FaturaYazdirma are nullable, so each can be null on its own.
 */
namespace RalvoTix.Entity.Models.VerimSql.Tables
{
    public class KullaniciVarsayilan
    {
        public int KullaniciId { get; set; }
        public int FirmaId { get; set; }
        public int? VarsayilanKasaId { get; set; }
        public int? VarsayilanDepoId { get; set; }
        public int? VarsayilanCariId { get; set; }
        public bool? FaturaYazdirma { get; set; }
        public int? Plasiyer_FID { get; set; }
    }
}
