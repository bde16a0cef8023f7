/*
 * Header-style row for one DepoSay record, with nullable values beside a non-nullable DepoSay_ID.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.DepoTables
{
    public class DepoSay
    {
        public int DepoSay_ID { get; set; }
        public string SAYIMNO { get; set; }
        public int? StokFisi_FID { get; set; }
        public DateTime? TARIH { get; set; }
        public string DEPOADI { get; set; }
        public int? Depolar_FID { get; set; }
        public string OZELKOD { get; set; }
        /// <summary>
        /// The three EDERI totals are stored, not computed; nothing here sums them from DepoSayDT
        /// rows, so the code that writes them must keep them in step.
        /// </summary>
        public decimal? MEVCUTEDERI { get; set; }
        public decimal? SAYIMEDERI { get; set; }
        public decimal? SATISEDERI { get; set; }
        public string ACIKLAMA { get; set; }
        public string KdvDurumKodu { get; set; }
    }
}
