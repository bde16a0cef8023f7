/*
 * Row from IDepolarinStokMevcuduRepository.GetFromFunctions that carries StokKart_FID, Depolar_FID
 * and three nullable quantities.
 */
namespace RalvoTix.Entity.Models.Verim.Functions.DepolarinStokMevcuduFunctions
{
    public class DepolarinStokMevcudu
    {
        public string DEPOADI { get; set; }
        public int? StokKart_FID { get; set; }
        public string DEPOKODU { get; set; }
        public decimal? TOPLAMGIRENMIKTAR { get; set; }
        public decimal? TOPLAMCIKANMIKTAR { get; set; }
        /// <summary>
        /// MEVCUT is a stored value and is not computed here from the two totals.
        /// </summary>
        public decimal? MEVCUT { get; set; }
        public int? Depolar_FID { get; set; }
    }
}
