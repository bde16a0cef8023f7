/*
 * Typed repository for Departman that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.DepartmanTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.DepartmanTables
{
    public interface IDepartmanRepository : IRepository<Departman>
    {
    }
}
