/*
 * One row from GetFiyatByStokId: an id, a ParaBirimi string and a non-nullable decimal
 * BirimFiyati.
 */
namespace RalvoTix.Dto.Model.Verim.Tables.StokTables
{
    public class FiyatDto
    {
        public int Fiyat_ID { get; set; }
        public string ParaBirimi { get; set; }
        public decimal BirimFiyati { get; set; }
    }
}
