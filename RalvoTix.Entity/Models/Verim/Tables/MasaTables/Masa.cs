/*
 * Both ids are plain ints, so an unset one reads 0; Kullanimda is bool? and has three states.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.MasaTables
{
    public class Masa
    {
        public int MasaId { get; set; }
        public int DepartmanId { get; set; }
        public string MasaAdi { get; set; }
        public bool? Kullanimda { get; set; }
    }
}
