/*
 * Header of SiparisSiparisDetayInsertDto; every field is nullable, and unlike FaturaDto it has
 * TARIH but no MasaId or Aciklama4.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.SiparisTables
{
    public class SiparisDto
    {
        public int? SiparisId { get; set; }
        public int? CariId { get; set; }
        public int? DepoFId { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public int? SevkAdresi_FID { get; set; }
        public DateTime? TARIH { get; set; }
    }
}
