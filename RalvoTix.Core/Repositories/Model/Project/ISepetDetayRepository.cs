/*
 * Extends the generic SepetDetay repository with one query that takes a sepetId and returns many
 * rows.
 */
using RalvoTix.Entity.Models.Project;

namespace RalvoTix.Core.Repositories.Model.Project
{
    public interface ISepetDetayRepository : IRepository<SepetDetay>
    {
        Task<IEnumerable<SepetDetay>> GetAllBySepetDetayId(int sepetId);
    }
}
