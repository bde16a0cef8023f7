/*
 * DEPOADI, ADRES1, ADRES2 and DEPOKODU are plain strings beside a non-nullable Depolar_ID; the
 * class requires none of them.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.DepoTables
{
    public class Depolar
    {
        public int Depolar_ID { get; set; }
        public string DEPOADI { get; set; }
        public string ADRES1 { get; set; }
        public string ADRES2 { get; set; }
        public string DEPOKODU { get; set; }
    }
}
