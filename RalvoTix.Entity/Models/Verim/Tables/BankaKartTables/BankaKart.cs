/*
 * Row-shaped class for one BankaKart record with no behaviour; only BankaKart_ID is non-nullable,
 * and amounts are decimal?, so they avoid binary rounding and can be null when unknown.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.BankaKartTables
{
    public class BankaKart
    {
        public int BankaKart_ID { get; set; }
        public string HESAPNO { get; set; }
        public string BANKA { get; set; }
        public string HESAPADI { get; set; }
        public string PARABIRIMI { get; set; }
        public string ACIKLAMA { get; set; }
        public string SUBESI { get; set; }
        public string ILGILI { get; set; }
        public string TELEFON { get; set; }
        public string ADRESI { get; set; }
        public decimal? POSORANI { get; set; }
        public bool? POSVAR { get; set; }
        public bool? POSAKTARIM { get; set; }
        public string IBANNO { get; set; }
        public decimal? POSTAHSIL { get; set; }
        public string CALISMASEKLI { get; set; }
        public string HESAPTURU { get; set; }
        public string FAX { get; set; }
        public string OZELKOD { get; set; }
        public string IslemKodu { get; set; }
        public int? OzelKod_FID { get; set; }
        /// <summary>
        /// ALACAK, BORC and BAKIYE are stored side by side; nothing here keeps BAKIYE in step with
        /// the other two, so code that changes one must set the others itself.
        /// </summary>
        public decimal? ALACAK { get; set; }
        public decimal? BORC { get; set; }
        public int? HesapSablonu_FID { get; set; }
        public string DurumKodu { get; set; }
        public decimal? BAKIYE { get; set; }
        public int? MailOrderHesap_FID { get; set; }
        public int? SanalPosHesap_FID { get; set; }
        public bool? miPAYUBankasi { get; set; }
        public decimal? KrediLimiti { get; set; }
        public DateTime? VadeTarihi { get; set; }
        public decimal? KullanilabilirBakiye { get; set; }
        /// <summary>
        /// KesimGunu and OdemeGunu are plain int? values with no range check here, so 0, negatives
        /// or numbers above 31 can be stored.
        /// </summary>
        public int? KesimGunu { get; set; }
        public int? OdemeGunu { get; set; }
    }
}
