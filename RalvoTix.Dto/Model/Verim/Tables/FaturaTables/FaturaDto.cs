/*
 * Header of FaturaFaturaDetayInsertDto; every field is nullable.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.FaturaTables
{
    public class FaturaDto
    {
        public int? MasaId { get; set; }
        public int? FaturaId { get; set; }
        public int? CariId { get; set; }
        /// <summary>
        /// DepoFId corresponds to DepoId in FaturaInsert, which also has no Aciklama4, so mappings
        /// must pair these fields by hand.
        /// </summary>
        public int? DepoFId { get; set; }
        public string Aciklama { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public string Aciklama4 { get; set; }
        public int? SevkAdresi_FID { get; set; }
    }
}
