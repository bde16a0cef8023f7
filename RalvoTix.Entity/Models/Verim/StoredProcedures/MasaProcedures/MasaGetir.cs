/*
 * Row from IMasaGetirRepository.GetFromProcedure; only MasaId is required, and every other field
 * is nullable.
 */
namespace RalvoTix.Entity.Models.Verim.StoredProcedures.MasaProcedures
{
    public class MasaGetir
    {
        public int MasaId { get; set; }
        public string MasaAdi { get; set; }
        public int? FaturaId { get; set; }
        public DateTime? Tarih { get; set; }
        public decimal? NetBorc { get; set; }
        public string Detay1 { get; set; }
        public string Detay2 { get; set; }
        /// <summary>
        /// Saat is a TimeSpan held separately from the DateTime Tarih, and Secim is a nullable
        /// bool.
        /// </summary>
        public TimeSpan? Saat { get; set; }
        public bool? Secim { get; set; }
        public DateTime? SevkTarihiDetay { get; set; }
    }
}
