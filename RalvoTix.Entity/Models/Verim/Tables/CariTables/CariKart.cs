/*
 * Row-shaped class for one CariKart record with no behaviour; CariKart_ID is the only non-nullable
 * member, so every other value, text or number, may be missing.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.CariTables
{
    public class CariKart
    {
        public int CariKart_ID { get; set; }
        public string HESAPKODU { get; set; }
        public int? Plasiyer_FID { get; set; }
        public string CARITURU { get; set; }
        public string ILGILIA { get; set; }
        public string ADRES { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public string VDAIRESI { get; set; }
        public string VNO { get; set; }
        public string TELEFON_1 { get; set; }
        /// <summary>
        /// int? with no range enforced here; null is distinct from 0.
        /// </summary>
        public int? VADEGUNU { get; set; }
        public string MAIL { get; set; }
        public string CARIDOVIZI { get; set; }
        public DateTime? SONISLEMTRH { get; set; }
        public decimal? RISKLIMITI { get; set; }
        public string CEP { get; set; }
        public string HESAPADI { get; set; }
        public string FTRADRESI { get; set; }
        public string FTRUNVANI { get; set; }
        public string FTGNADRES { get; set; }
        public string IslemKodu { get; set; }
        public int? FiyatGrubu_FID { get; set; }
        public string WebPass { get; set; }
        public bool? WebCarisi { get; set; }
        public int? CariGrubu_FID { get; set; }
        public string DurumKodu { get; set; }
        /// <summary>
        /// bool? flags such as KaraListe, WebCarisi and MobilCari have three states; a test written
        /// as == true treats null as false.
        /// </summary>
        public bool? KaraListe { get; set; }
        public DateTime? GorusmeTarihi { get; set; }
        public string MobilOnay { get; set; }
        public bool? MobilCari { get; set; }
        public string Konum { get; set; }
        /// <summary>
        /// BAKIYEBORC and BAKIYEALACAK are separate stored values; nothing here derives either from
        /// the other or from RISKLIMITI.
        /// </summary>
        public decimal? BAKIYEBORC { get; set; }
        public decimal? BAKIYEALACAK { get; set; }
    }
}
