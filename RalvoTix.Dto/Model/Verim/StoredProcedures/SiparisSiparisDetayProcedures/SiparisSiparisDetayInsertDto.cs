/*
 * Payload for ISiparisRepository.AddSiparisWithDetayAsync: two int ids, one SiparisDto header and
 * a list of SiparisDetayDto lines, which is null unless the sender sets it.
 */
using RalvoTix.Dto.Model.Verim.Tables.SiparisTables;

namespace RalvoTix.Dto.Model.Verim.StoredProcedures.SiparisSiparisDetayProcedures
{
    public class SiparisSiparisDetayInsertDto
    {
        public int KullaniciId { get; set; }
        public int FirmaId { get; set; }
        public SiparisDto SiparisDto { get; set; }
        public List<SiparisDetayDto> SiparisDetays { get; set; }
    }
}
