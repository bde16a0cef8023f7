/*
 * Typed repository for TabloDegistirenKisi that adds no members beyond the generic IRepository
 * ones.
 */
using RalvoTix.Entity.Models.Verim.Tables.TabloDegistirenKisiTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.TabloDegistirenKisiTables
{
    public interface ITabloDegistirenKisiRepository : IRepository<TabloDegistirenKisi>
    {
    }
}
