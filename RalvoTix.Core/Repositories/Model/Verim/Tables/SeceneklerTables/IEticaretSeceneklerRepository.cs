/*
 * Typed repository for EticaretSecenekler that adds nothing to the generic IRepository members.
 */
using RalvoTix.Entity.Models.Verim.Tables.SeceneklerTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.SeceneklerTables
{
    public interface IEticaretSeceneklerRepository : IRepository<EticaretSecenekler>
    {
    }
}
