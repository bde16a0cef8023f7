/*
 * Named row holding a StokKartSablonuDetays collection, which is null on a new object until
 * assigned.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.StokTables
{
    public class StokKartSablonu
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public ICollection<StokKartSablonuDetay> StokKartSablonuDetays { get; set; }
    }
}
