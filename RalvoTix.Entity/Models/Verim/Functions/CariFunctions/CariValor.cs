/*
 * Row type returned by ICariValorRepository.GetFromFunctions; every field is nullable, including
 * CariKart_FID and RaporTarihi.
 */
namespace RalvoTix.Entity.Models.Verim.Functions.CariFunctions
{
    public class CariValor
    {
        public decimal? Alacak { get; set; }
        public decimal? Borc { get; set; }
        public int? CariKart_FID { get; set; }
        public decimal? Geciken_Bakiye { get; set; }
        /// <summary>
        /// Geciken_Gun is an int count, while the other Geciken fields are decimals.
        /// </summary>
        public int? Geciken_Gun { get; set; }
        public decimal? Ortalama_Geciken_Toplam { get; set; }
        public DateTime? RaporTarihi { get; set; }
        public int? Say { get; set; }
    }
}
