/*
 * Detail row with a non-nullable SablonId beside its StokKartSablonu reference, plus a
 * StokKartFaturaSablonus collection; both navigations start as null.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokKartSablonuDetay
    {
        public int Id { get; set; }
        public int SablonId { get; set; }
        public string Adi { get; set; }
        public decimal? Fiyat { get; set; }
        public StokKartSablonu StokKartSablonu { get; set; }
        public ICollection<StokKartFaturaSablonu> StokKartFaturaSablonus { get; set; }
    }
}
