/*
 * Adds GetFromProcedure, which returns many MasaGetir rows; departmanId is optional and is 0 when
 * omitted.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.MasaProcedures;

namespace RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.MasaProcedures
{
    public interface IMasaGetirRepository : IRepository<MasaGetir>
    {
        Task<IEnumerable<MasaGetir>> GetFromProcedure(int departmanId = 0);
    }
}
