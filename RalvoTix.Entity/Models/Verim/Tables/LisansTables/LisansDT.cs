/*
 * Short row: a non-nullable id, a nullable CariKart_FID, an Adi string and a nullable BitisTarihi.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.LisansTables
{
    public class LisansDT
    {
        public int LisansDT_ID { get; set; }
        public int? CariKart_FID { get; set; }
        public string Adi { get; set; }
        public DateTime? BitisTarihi { get; set; }
    }
}
