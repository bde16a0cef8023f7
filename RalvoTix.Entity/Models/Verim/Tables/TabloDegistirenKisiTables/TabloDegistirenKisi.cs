/*
 * Row with a non-nullable TabloDegKisiId and two parallel groups, the Ekleyen and the Degistiren
 * members, each made of an id, a name, a DateTime? date and a separate TimeSpan? time.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.TabloDegistirenKisiTables
{
    public class TabloDegistirenKisi
    {
        public int TabloDegKisiId { get; set; }
        public string DosyaAdi { get; set; }
        public DateTime? EklenmeTarihi { get; set; }
        /// <summary>
        /// The time of day is kept apart from the date, so either can be null on its own.
        /// </summary>
        public TimeSpan? EklenmeSaati { get; set; }
        public int? EkleyenKullaniciId { get; set; }
        public string EkleyenKullaniciAdi { get; set; }
        public DateTime? DegistirmeTarihi { get; set; }
        public TimeSpan? DegistirmeSaati { get; set; }
        public int? DegistirenKullaniciId { get; set; }
        public string DegistirenKullaniciAdi { get; set; }
        public int? TabloId { get; set; }
    }
}
