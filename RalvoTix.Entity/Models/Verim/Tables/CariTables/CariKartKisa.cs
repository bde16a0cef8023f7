/*
 * Narrow form of CariKart, with the same names and types for the id, HESAPKODU, Plasiyer_FID and
 * both balance fields.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.CariTables
{
    public class CariKartKisa
    {
        public int CariKart_ID { get; set; }
        public string HESAPKODU { get; set; }
        public int? Plasiyer_FID { get; set; }
        public decimal? BAKIYEBORC { get; set; }
        public decimal? BAKIYEALACAK { get; set; }
    }
}
