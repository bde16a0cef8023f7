/*
 * Adds GetAllByFaturaId, which returns the FaturaDetay rows for a given faturaId as a sequence.
 */
using RalvoTix.Entity.Models.Verim.Tables.FaturaTables;

namespace RalvoTix.Core.Repositories.Model.Verim.Tables.FaturaTables
{
    public interface IFaturaDetayRepository : IRepository<FaturaDetay>
    {
        Task<IEnumerable<FaturaDetay>> GetAllByFaturaId(int faturaId);
    }
}
