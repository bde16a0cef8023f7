/*
 * Row type returned by ICariHesapExtresiRepository.GetFromFunctions; all fields are nullable, and
 * the moment is split into a DateTime TARIH and a TimeSpan SAAT.
 */
namespace RalvoTix.Entity.Models.Verim.Functions.CariFunctions
{
    public class CariHesapExtresi
    {
        public string ACIKLAMA { get; set; }
        public decimal? ALACAK { get; set; }
        public int? Belge_ID { get; set; }
        public decimal? BORC { get; set; }
        /// <summary>
        /// BakiyeAlacak and BakiyeBorc sit beside ALACAK and BORC, and no relation between them is
        /// computed here.
        /// </summary>
        public decimal? BakiyeAlacak { get; set; }
        public decimal? BakiyeBorc { get; set; }
        public string DONEMI { get; set; }
        public string ISLEMTIPI { get; set; }
        public int? Kart_ID { get; set; }
        public string PARABIRIMI { get; set; }
        /// <summary>
        /// To combine SAAT with TARIH, add the TimeSpan to the date, as in TARIH.Value.Date +
        /// SAAT.Value.
        /// </summary>
        public TimeSpan? SAAT { get; set; }
        public string SATICIADI { get; set; }
        public string SERINO { get; set; }
        public DateTime? TARIH { get; set; }
    }
}
