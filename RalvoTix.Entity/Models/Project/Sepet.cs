/*
 * Entity behind ISepetRepository, with four required int ids, two nullable decimals and a child
 * SepetDetay collection.
 */
namespace RalvoTix.Entity.Models.Project
{
    public class Sepet
    {
        public int SepetId { get; set; }
        public int KullaniciId { get; set; }
        public int MasaId { get; set; }
        public int StokId { get; set; }
        public decimal? Miktar { get; set; }
        public decimal? BirimFiyat { get; set; }
        /// <summary>
        /// Not initialised here, so it is null until assigned.
        /// </summary>
        public ICollection<SepetDetay> SepetDetays { get; set; }
    }
}
