/*
 * Extends the generic CariHesapExtresi repository with GetFromFunctions, which takes a cariKartId
 * and returns a sequence of rows.
 */
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;

namespace RalvoTix.Core.Repositories.Model.Verim.Functions.CariFunctions
{
    public interface ICariHesapExtresiRepository : IRepository<CariHesapExtresi>
    {
        Task<IEnumerable<CariHesapExtresi>> GetFromFunctions(int cariKartId);
    }
}
