/*
 * Extends the generic CariValor repository with GetFromFunctions, which takes a cariKartId and
 * returns a sequence of rows.
 */
using RalvoTix.Entity.Models.Verim.Functions.CariFunctions;

namespace RalvoTix.Core.Repositories.Model.Verim.Functions.CariFunctions
{
    public interface ICariValorRepository : IRepository<CariValor>
    {
        Task<IEnumerable<CariValor>> GetFromFunctions(int cariKartId);
    }
}
