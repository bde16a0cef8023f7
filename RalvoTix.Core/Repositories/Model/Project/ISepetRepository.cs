/*
 * Extends the generic Sepet repository with a query returning the rows for one masaId.
 */
using RalvoTix.Entity.Models.Project;

namespace RalvoTix.Core.Repositories.Model.Project
{
    public interface ISepetRepository : IRepository<Sepet>
    {
        Task<IEnumerable<Sepet>> GetAllByMasaId(int masaId);
    }
}
