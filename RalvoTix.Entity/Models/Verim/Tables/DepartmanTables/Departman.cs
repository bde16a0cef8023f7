/*
 * Id-and-name pair; Masa has a non-nullable member with the same DepartmanId name.
 */
namespace RalvoTix.Entity.Models.Verim.Tables.DepartmanTables
{
    public class Departman
    {
        public int DepartmanId { get; set; }
        public string DepartmanAdi { get; set; }
    }
}
