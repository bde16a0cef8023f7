namespace RalvoTix.Entity.Models.Verim.Tables.SiparisTables
{
    /// <summary>
    /// Four ids, of which only Id is non-nullable; nothing here stops one row repeating another.
    /// </summary>
    public class StokTakimAlternatifleri
    {
        public int Id { get; set; }
        public int? StokKart_FID { get; set; }
        public int? StokKart_FID2 { get; set; }
        public int? Alternatif_FID { get; set; }
    }
}
