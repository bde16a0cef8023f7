/*
 * Adds GetLisansDTsByCariKart, which returns the LisansDT rows for one cariId as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.LisansTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.LisansTables
{
    public interface ILisansDTRepository : IRepository<LisansDT>
    {
        Task<IEnumerable<LisansDT>> GetLisansDTsByCariKart(int cariId);
    }
}
