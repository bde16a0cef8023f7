/*
 * One row from GetBirimByStokId: card id, BIRIM string and non-nullable decimal CARPAN.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.StokTables
{
    public class StokBirimDto
    {
        public int StokKart_ID { get; set; }
        public string BIRIM { get; set; }
        public decimal CARPAN { get; set; }
    }
}
