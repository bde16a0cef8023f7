/*
 * Row-shaped class in which only Adres_ID is a non-nullable value; every text member is a string
 * that may be null, so readers must handle missing parts.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.AdresTables
{
    public class Adres
    {
        public int Adres_ID { get; set; }
        /// <summary>
        /// int?, so an Adres can hold no CariKart_FID at all.
        /// </summary>
        public int? CariKart_FID { get; set; }
        public string ADRESTURU { get; set; }
        public string ILGILIA { get; set; }
        public string ILGILIB { get; set; }
        public string ADRESADI { get; set; }
        public string ADRES { get; set; }
        public string ADRES2 { get; set; }
        public string ULKESI { get; set; }
        public string ILI { get; set; }
        public string ILCESI { get; set; }
        public string TELEFONU { get; set; }
        public string POSTAKODU { get; set; }
        public string UNVAN { get; set; }
        public string VERGIDAIRESI { get; set; }
        public string VERGINUMARASI { get; set; }
    }
}
