/*
 * Adds two lookups by stokKartId: one returns a single StokResim and the other returns all of them
 * as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.StokTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.StokTables
{
    public interface IStokResimRepository : IRepository<StokResim>
    {
        Task<StokResim> GetStokResimByStokKart(int stokKartId);
        Task<IEnumerable<StokResim>> GetStokResimsByStokKart(int stokKartId);
    }
}
