namespace RalvoTix.Entity.Models.Verim.Tables.StokFisiTables
{
    /// <summary>
    /// Header row for one StokFisi record: a non-nullable StokFisi_ID with nullable texts, amounts
    /// and two nullable Depolar ids.
    /// </summary>
    public class StokFisi
    {
        public int StokFisi_ID { get; set; }
        public string IRSALIYENO { get; set; }
        public DateTime? TARIH { get; set; }
        public string DONEM { get; set; }
        public string BELGENO { get; set; }
        public string OZELKOD { get; set; }
        public decimal? KDV { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// TOPLAM, ARATOPLAM, KDV and the NET, TL and DOVIZ BORC and ALACAK amounts are stored
        /// independently; no sum is checked here.
        /// </summary>
        public decimal? TOPLAM { get; set; }
        public decimal? NETBORC { get; set; }
        public decimal? NETALACAK { get; set; }
        public string PARABIRIMI { get; set; }
        public decimal? TLBORC { get; set; }
        public decimal? TLALACAK { get; set; }
        public decimal? DOVIZBORC { get; set; }
        public decimal? DOVIZALACAK { get; set; }
        public string ISLEMTIPI { get; set; }
        /// <summary>
        /// SAAT is a TimeSpan? time of day kept apart from the TARIH date.
        /// </summary>
        public TimeSpan? SAAT { get; set; }
        public int? Depolar_FID { get; set; }
        public string ISLEMKODU { get; set; }
        public string DONEMNO { get; set; }
        public string KdvDurumKodu { get; set; }
        /// <summary>
        /// Depolar_FID and Depolar_FID2 are independent int? values; nothing here requires them to
        /// differ.
        /// </summary>
        public int? Depolar_FID2 { get; set; }
        public int? OzelKod_FID { get; set; }
        public int? GC_Tipi { get; set; }
        public decimal? ARATOPLAM { get; set; }
    }
}
