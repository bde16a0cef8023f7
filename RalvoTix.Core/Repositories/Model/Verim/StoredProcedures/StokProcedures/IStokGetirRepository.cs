/*
 * Adds GetFromProcedure, which returns one StokGetir; stokId is required, three ids are nullable,
 * barkodu defaults to "BOS" and detayli to false.
 */
using RalvoTix.Entity.Models.Verim.StoredProcedures.StokProcedures;

namespace RalvoTix.Core.Repositories.Model.Verim.StoredProcedures.StokProcedures
{
    public interface IStokGetirRepository : IRepository<StokGetir>
    {
        Task<StokGetir> GetFromProcedure(int? anaStokId, int stokId, int? cariId, int? depoId, string barkodu = "BOS", bool detayli = false);
    }
}
