/*
 * Header record for Fatura inserts; it matches FaturaDto except that DepoId replaces DepoFId and
 * there is no Aciklama4.
 */
namespace RalvoTix.Entity.Models.Verim.StoredProcedures.FaturaFaturaDetayProcedures
{
    public class FaturaInsert
    {
        public int? MasaId { get; set; }
        public int? FaturaId { get; set; }
        public int? CariId { get; set; }
        public int? DepoId { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public int? SevkAdresi_FID { get; set; }
    }
}
