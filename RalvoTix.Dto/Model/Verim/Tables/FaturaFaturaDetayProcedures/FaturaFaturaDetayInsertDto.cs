/*
 * Payload for IFaturaRepository.AddFaturaWithDetayAsync: two int ids, one FaturaDto header and a
 * list of FaturaDetayDto lines.
 */
using RalvoTix.Dto.Model.Verim.Tables.FaturaTables;

namespace RalvoTix.Dto.Model.Verim.Tables.FaturaFaturaDetayProcedures
{
    public class FaturaFaturaDetayInsertDto
    {
        public int KullaniciId { get; set; }
        public int FirmaId { get; set; }
        public FaturaDto FaturaDto { get; set; }
        public List<FaturaDetayDto> FaturaDetays { get; set; }
    }
}
