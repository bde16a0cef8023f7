/*
 * Line record for Fatura inserts, with the same fields as FaturaDetayDto except that it uses
 * StokId and has no SepetId.
 */
namespace RalvoTix.Entity.Models.Verim.StoredProcedures.FaturaFaturaDetayProcedures
{
    public class FaturaDetayInsert
    {
        /// <summary>
        /// SiraNo is the only non-nullable field, so it defaults to 0 if a mapping leaves it out.
        /// </summary>
        public int SiraNo { get; set; }
        public int? FaturaDetayId { get; set; }
        public int? StokId { get; set; }
        public string Birimi { get; set; }
        public decimal? BirimFiyat { get; set; }
        public decimal? Miktar { get; set; }
        public decimal? Toplam { get; set; }
        public string OZELKOD3 { get; set; }
        public bool? TakimUrun { get; set; }
        public string REFBIRIMI { get; set; }
        public decimal? REFCARP { get; set; }
        public string BARKOD { get; set; }
        public decimal? IND { get; set; }
    }
}
