/*
 * Child row of Sepet, linked by the nullable SepetId and the Sepet navigation property; every
 * value other than SepetDetayId is nullable.
 */
namespace RalvoTix.Entity.Models.Project
{
    public class SepetDetay
    {
        public int SepetDetayId { get; set; }
        public int? SepetId { get; set; }
        public int? DetayId { get; set; }
        public decimal? DetayFiyat { get; set; }
        public int? StokKart_FID { get; set; }
        public string StokKodu { get; set; }
        public string StokAdi { get; set; }
        public decimal? Miktar { get; set; }
        /// <summary>
        /// ToplamMiktar and ToplamFiyat are stored beside Miktar and Fiyat, and nothing here
        /// derives them.
        /// </summary>
        public decimal? ToplamMiktar { get; set; }
        public string Birimi { get; set; }
        public decimal? Fiyat { get; set; }
        public decimal? ToplamFiyat { get; set; }
        /// <summary>
        /// Back-reference to the parent row, pairing with Sepet.SepetDetays.
        /// </summary>
        public Sepet Sepet { get; set; }
    }
}
