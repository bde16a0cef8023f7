/*
 * Settings-style row with a non-nullable Secenek_ID and nullable values otherwise.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.SecenekTables
{
    public class Secenek
    {
        public int Secenek_ID { get; set; }
        /// <summary>
        /// RISKLIMITI and VarsRiskLimiti are independent decimal? values; nothing here picks one
        /// over the other.
        /// </summary>
        public decimal? RISKLIMITI { get; set; }
        public bool? KURCEK { get; set; }
        public string BARKODACIKLAMA { get; set; }
        public int? FiyatGrubu_FID { get; set; }
        public int? FiyatGrubu2_FID { get; set; }
        public decimal? VarsRiskLimiti { get; set; }
        public string SiparisDurumKodu { get; set; }
        public string SiparisKdvDurumu { get; set; }
        public string SATISFTRKDV { get; set; }
    }
}
